// Stand-ins for the maker's selector contracts (Verion.Presentation.View.Components.Seletor),
// which can't be had.
using System.ComponentModel;

namespace Verion.Presentation.View.Components.Seletor
{
    /// <summary>
    /// The selector's model, as the Seletor control shows it.
    /// </summary>
    public interface IModeloApresentacaoSeletor
    {
    }

    /// <summary>
    /// A content model that the selector shows as its main content.
    /// </summary>
    public interface IModeloApresentacaoConteudoPrincipal : INotifyPropertyChanged
    {
    }

    /// <summary>
    /// An item of the log screen.
    /// </summary>
    public interface IItemLog
    {
    }
}
