// Stand-ins for the maker's button models (Verion.Presentation.View.Components), which can't be
// had. A view runs a button's Commando with the button itself as the parameter.
using System.Windows.Input;

namespace Verion.Presentation.View.Components
{
    public interface IModeloApresentacaoBotaoInterativo
    {
        /// <summary>
        /// Null on a filler button.
        /// </summary>
        ICommand Commando { get; }
        string Titulo { get; set; }
        string Imagem { get; set; }
        string CorFundo { get; set; }
    }

    public interface IModeloApresentacaoBotaoInterativoBiFasico : IModeloApresentacaoBotaoInterativo
    {
        bool Selecionado { get; set; }
        string CorFundoSelecionado { get; set; }
    }

    public class ModeloApresentacaoBotaoInterativo : IModeloApresentacaoBotaoInterativo
    {
        /// <summary>
        /// The title colour and the pressed colour are taken as the callers pass them; this
        /// stand-in shows no colour.
        /// </summary>
        public ModeloApresentacaoBotaoInterativo(ICommand commando, string imagem, string titulo, string corTitulo, string corFundo, string corFundoPressionado)
        {
            Commando = commando;
            Imagem = imagem;
            Titulo = titulo;
            CorFundo = corFundo;
        }

        /// <summary>
        /// Every button here is enabled; habilitado is taken as the callers pass it.
        /// </summary>
        public ModeloApresentacaoBotaoInterativo(ICommand commando, string imagem, bool habilitado)
        {
            Commando = commando;
            Imagem = imagem;
        }

        public ICommand Commando { get; }
        public string Titulo { get; set; }
        public string Imagem { get; set; }
        public string CorFundo { get; set; }
    }

    /// <summary>
    /// A selectable button; built with no command it is a filler.
    /// </summary>
    public class ModeloApresentacaoBotaoInterativoBiFasico : ModeloApresentacaoBotaoInterativo, IModeloApresentacaoBotaoInterativoBiFasico
    {
        public ModeloApresentacaoBotaoInterativoBiFasico()
            : base(null, null, false)
        {
        }

        public ModeloApresentacaoBotaoInterativoBiFasico(ICommand commando, bool? selecionado, bool habilitado)
            : base(commando, null, habilitado)
        {
            Selecionado = selecionado ?? false;
        }

        public bool Selecionado { get; set; }
        public string CorFundoSelecionado { get; set; }
    }
}
