// Stand-ins for the maker's button bars and status bar (Verion.Presentation.View.Components),
// which can't be had.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Verion.Presentation.View.Collections;

namespace Verion.Presentation.View.Components
{
    public interface IModeloApresentacaoBarraBotoesInterativos
    {
        IReadOnlyList<IModeloApresentacaoBotaoInterativoBiFasico> BotoesInterativosPrimarios { get; }
        SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesInterativosSecundarios { get; }

        void AlterarBotoesSecundarios(IEnumerable<IModeloApresentacaoBotaoInterativo> botoes);
        void RemoverBotoesSecundarios();
    }

    /// <summary>
    /// A bar of fixed primary buttons and a replaceable set of secondary buttons. The bar's colours
    /// are taken as the callers pass them; this stand-in shows no colour.
    /// </summary>
    public class ModeloApresentacaoBarraBotoesInterativos : IModeloApresentacaoBarraBotoesInterativos
    {
        public ModeloApresentacaoBarraBotoesInterativos(IEnumerable<IModeloApresentacaoBotaoInterativoBiFasico> botoesPrimarios, IEnumerable<IModeloApresentacaoBotaoInterativo> botoesSecundarios, string corFundoBotaoPrimario, string corFundoBotaoPrimarioSelecionado, string corFundoPrimaria, string corFundoSecundaria)
        {
            BotoesInterativosPrimarios = botoesPrimarios.ToList();
            BotoesInterativosSecundarios = new SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo>();
            if (botoesSecundarios != null)
                AlterarBotoesSecundarios(botoesSecundarios);
        }

        public int QuantidadeMaximaBotoes { get; set; }
        public IReadOnlyList<IModeloApresentacaoBotaoInterativoBiFasico> BotoesInterativosPrimarios { get; }
        public SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesInterativosSecundarios { get; }

        public void AlterarBotoesSecundarios(IEnumerable<IModeloApresentacaoBotaoInterativo> botoes)
        {
            BotoesInterativosSecundarios.Clear();
            foreach (var botao in botoes)
                BotoesInterativosSecundarios.Add(botao);
        }

        public void RemoverBotoesSecundarios() => BotoesInterativosSecundarios.Clear();
    }

    public interface IModeloApresentacaoBarraStatus
    {
        string CorFundoPrimaria { get; set; }
        string CorFundoSecundaria { get; set; }
    }

    /// <summary>
    /// The status bar's model. Nothing renders a status bar here, so the context, icons, title and
    /// title colour are taken as the callers pass them and not kept.
    /// </summary>
    public class ModeloApresentacaoBarraStatus : IModeloApresentacaoBarraStatus
    {
        public ModeloApresentacaoBarraStatus(SynchronizationContext contextoSincronizacao, IEnumerable<IModeloApresentacaoIconeBarraStatus> icones, string titulo, string corFundoPrimaria, string corFundoSecundaria, string corTitulo)
        {
            CorFundoPrimaria = corFundoPrimaria;
            CorFundoSecundaria = corFundoSecundaria;
        }

        public string CorFundoPrimaria { get; set; }
        public string CorFundoSecundaria { get; set; }
    }

    public interface IModeloApresentacaoIconeBarraStatus
    {
    }

    /// <summary>
    /// A status icon named by its two images; nothing renders it here.
    /// </summary>
    public class ModeloApresentacaoIconeBarraStatus : IModeloApresentacaoIconeBarraStatus
    {
        public ModeloApresentacaoIconeBarraStatus(string imagemLigado, string imagemDesligado)
        {
        }
    }
}
