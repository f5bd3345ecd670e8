/*
 * A WPF user control that acts as the selector presenter. It binds to itself and hands its title,
 * run and disposal to the model it receives. The model must derive from
 * PresentationModelBase<EntradaSeletor, ResultadoSeletor>, because every delegated member goes
 * through that cast.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using Verion.Presentation.View;
using Verion.Presentation.View.Components.Seletor;
using Verion.Presentation.View.UseCase;

namespace ExemploSeletorLC.Seletor
{
    /// <summary>
    /// Interação lógica para PaginaSeletor.xaml
    /// </summary>
    public partial class PaginaSeletor : UserControl, Presenter<EntradaSeletor, ResultadoSeletor>
    {
        public PaginaSeletor(IModeloApresentacaoSeletor modeloApresentacaoPaginaSeletor)
        {
            ModeloApresentacaoSeletor = modeloApresentacaoPaginaSeletor;

            // DataContext is set before InitializeComponent, so XAML bindings resolve against this
            // control and its ModeloApresentacaoSeletor property.
            DataContext = this;
            InitializeComponent();
        }

        public IModeloApresentacaoSeletor ModeloApresentacaoSeletor { get; set; }

        /// <summary>
        /// The cast is done on every access and throws InvalidCastException if the model does not
        /// derive from that base.
        /// </summary>
        public PresentationModelBase<EntradaSeletor, ResultadoSeletor> ModeloApresentacaoBase => (PresentationModelBase<EntradaSeletor, ResultadoSeletor>)ModeloApresentacaoSeletor;

        public string Title => ModeloApresentacaoBase.PresenterTitle;

        /// <summary>
        /// Disposes the model as well, so a model shared by several pages is disposed when any one
        /// of them is.
        /// </summary>
        public void Dispose()
        {
            ModeloApresentacaoBase.Dispose();
        }

        /// <summary>
        /// Passes the input, execution context and token through unchanged, and returns the model's
        /// own task.
        /// </summary>
        public Task<ResultadoSeletor> RunAsync(EntradaSeletor entrada, PresentationExecutionContext contexto, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacaoBase.RunAsync(entrada, contexto, cancellationToken);
        }
    }
}
