/*
 * The presentation model of the configuration screen, run through PresentationModelBase from an
 * EntradaTelaConfiguracao to a ResultadoTelaConfiguracao. It holds the title, colour strings,
 * content and two button bars, and each settable property notifies bound views when its value
 * changes. The constructor fills each bar with one real button, and the CollectionChanged handlers
 * then drop command-less buttons and pad each bar with fillers up to QuantidadeMaximaBotoes. The
 * run ends when a button command or a navigation message calls Finish with the chosen option.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View;
using Verion.Presentation.View.Collections;
using Verion.Presentation.View.Components;
using Verion.Presentation.View.UseCase;

namespace ExemploSeletorLC.Configuracao
{
    public class ModeloApresentacaoTelaConfiguracao : PresentationModelBase<EntradaTelaConfiguracao, ResultadoTelaConfiguracao>, IModeloApresentacaoTelaConfiguracao
    {
        /// <summary>
        /// These are the default colours as hex strings, and the colour fields start from them.
        /// </summary>
        public const string CorFundoPrimariaPadrao = "#A3A3A3";
        public const string CorFundoSecundariaPadrao = "#323232";
        public const string CorTituloPadrao = "#ED7D31";
        private const string APRESENTADOR = "Tela Configucação";
        private string titulo;
        private IModeloApresentacaoConteudoTelaConfiguracao conteudo;
        private string corFundoPrimaria = CorFundoPrimariaPadrao;
        private string corFundoSecundaria = CorFundoSecundariaPadrao;
        private string corTitulo = CorTituloPadrao;
        /// <summary>
        /// This is the target size of each button bar, which the CollectionChanged handlers pad up
        /// to. Changing it only notifies, so neither bar is re-padded until its collection changes
        /// again.
        /// </summary>
        private int quantidadeMaximaBotoes = 4;

        public ModeloApresentacaoTelaConfiguracao(Bus bus) : base(bus)
        {
            // titulo is still null here, so the setter sees no change and sends no notification.
            Titulo = titulo;
            BotoesEsquerdos = new SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo>();
            BotoesDireitos = new SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo>();

            // The handlers are attached before the first Add so that the default buttons go
            // through the same cleanup and padding as any later ones.
            BotoesEsquerdos.CollectionChanged += BotoesEsquerdos_CollectionChanged;
            BotoesDireitos.CollectionChanged += BotoesDireitos_CollectionChanged;
            // The back button finishes with Descartar. Adding it fires the left handler, which
            // with the maximum of 4 appends three fillers after it.
            BotoesEsquerdos.Add(
                new ModeloApresentacaoBotaoInterativo(
                    new SynchronizedCommand(Descartar),
                    "voltar", "Voltar", "#000000", corFundoPrimaria, "#BFBFBF"));
            // The save button finishes with Salvar, with the same colours.
            BotoesDireitos.Add(
                new ModeloApresentacaoBotaoInterativo(
                    new SynchronizedCommand(Salvar),
                    "salvar", "Salvar", "#000000", corFundoPrimaria, "#BFBFBF"));

            PresenterTitle = APRESENTADOR;
        }

        public SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesEsquerdos { get; private set; }

        /// <summary>
        /// Every settable property here follows one pattern: it stores and notifies only when the
        /// value differs, so setting an equal value raises nothing.
        /// </summary>
        public string Titulo
        {
            get => titulo; set
            {
                if (titulo != value)
                {
                    titulo = value;
                    PropertyChangedDispatcher.Notify(nameof(Titulo));
                }
            }
        }

        public string CorTitulo
        {
            get => corTitulo; set
            {
                if (corTitulo != value)
                {
                    corTitulo = value;
                    PropertyChangedDispatcher.Notify(nameof(CorTitulo));
                }
            }
        }

        public string CorFundoPrimaria
        {
            get => corFundoPrimaria; set
            {
                if (corFundoPrimaria != value)
                {
                    corFundoPrimaria = value;
                    PropertyChangedDispatcher.Notify(nameof(CorFundoPrimaria));
                }
            }
        }

        public string CorFundoSecundaria
        {
            get => corFundoSecundaria; set
            {
                if (corFundoSecundaria != value)
                {
                    corFundoSecundaria = value;
                    PropertyChangedDispatcher.Notify(nameof(CorFundoSecundaria));
                }
            }
        }

        public SimpleObservableRangeCollection<IModeloApresentacaoBotaoInterativo> BotoesDireitos { get; private set; }

        public IModeloApresentacaoConteudoTelaConfiguracao Conteudo
        {
            get => conteudo; set
            {
                if (conteudo != value)
                {
                    conteudo = value;
                    PropertyChangedDispatcher.Notify(nameof(Conteudo));
                }
            }
        }

        public int QuantidadeMaximaBotoes
        {
            get => quantidadeMaximaBotoes;
            set
            {
                if (quantidadeMaximaBotoes != value)
                {
                    quantidadeMaximaBotoes = value;
                    PropertyChangedDispatcher.Notify(nameof(QuantidadeMaximaBotoes));
                }
            }
        }

        protected override void OnRunStarting(EntradaTelaConfiguracao entrada)
        {
            base.OnRunStarting(entrada);
        }

        /// <summary>
        /// Navigating back ends the run as Descartar, like the back button, and leaving the
        /// navigation ends it as Cancelar.
        /// </summary>
        protected override Task NavigationGotBackHandler(NavigationGotBack mensagem, CancellationToken tokenCancelamento)
            => base.Finish(new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Descartar));
        protected override Task NavigationExitedHandler(NavigationExited mensagem, CancellationToken tokenCancelamento)
            => base.Finish(new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Cancelar));

        /// <summary>
        /// These are async void so they can be given to commands as parameterless callbacks.
        /// Nothing runs after the await, so no caller observes the Finish task.
        /// </summary>
        private async void Cancelar()
        {
            await base.Finish(new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Cancelar)).ConfigureAwait(false);
        }

        private async void Descartar()
        {
            await base.Finish(new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Descartar)).ConfigureAwait(false);
        }

        private async void Salvar()
        {
            await base.Finish(new ResultadoTelaConfiguracao(OpcoesTelaConfiguracao.Salvar)).ConfigureAwait(false);
        }

        /// <summary>
        /// Fires when the left bar changes and reworks it: buttons with a null Commando are
        /// removed, then filler buttons are appended until the count reaches
        /// QuantidadeMaximaBotoes.
        /// </summary>
        private void BotoesEsquerdos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Unsubscribing first keeps the RemoveAt and Add calls below from re-entering this
            // handler, and the handler is subscribed again at the end.
            BotoesEsquerdos.CollectionChanged -= BotoesEsquerdos_CollectionChanged;
            // i advances only when nothing is removed, because RemoveAt shifts the next item into
            // slot i.
            for (int i = 0; i < BotoesEsquerdos.Count;)
                if (BotoesEsquerdos[i].Commando == null)
                    BotoesEsquerdos.RemoveAt(i);
                else
                    ++i;

            // An empty bar stays empty with no fillers. A bar already at or above the maximum is
            // left as it is, since nothing is trimmed.
            if (BotoesEsquerdos.Count > 0)
                while (BotoesEsquerdos.Count < QuantidadeMaximaBotoes)
                    BotoesEsquerdos.Add(
                        new ModeloApresentacaoBotaoInterativoBiFasico());
            BotoesEsquerdos.CollectionChanged += BotoesEsquerdos_CollectionChanged;
        }
        /// <summary>
        /// Fires when the right bar changes and reworks it the same way, but fillers are inserted
        /// at index 0 so real buttons end up on the right. With 1 real button and a maximum of 4,
        /// three fillers go in front of it.
        /// </summary>
        private void BotoesDireitos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            BotoesDireitos.CollectionChanged -= BotoesDireitos_CollectionChanged;
            for (int i = 0; i < BotoesDireitos.Count;)
                if (BotoesDireitos[i].Commando == null)
                    BotoesDireitos.RemoveAt(i);
                else
                    ++i;

            // This keeps the same rules as the left bar. Each filler inserted at 0 goes ahead of
            // the ones inserted before it.
            if (BotoesDireitos.Count > 0)
                while (BotoesDireitos.Count < QuantidadeMaximaBotoes)
                    BotoesDireitos.Insert(0,
                        new ModeloApresentacaoBotaoInterativoBiFasico());

            BotoesDireitos.CollectionChanged += BotoesDireitos_CollectionChanged;
        }
    }
}
