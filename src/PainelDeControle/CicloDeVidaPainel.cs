/*
 * Runs the panel's lifecycle as a state loop over two WPF pages, the selector and the
 * configuration screen, on one navigation controller. RunAsync builds the controller and a shared
 * execution context first; each step method then runs or pushes its page and maps the page's
 * chosen option to the next state, along with a flag saying whether that page must be initialized.
 * The loop returns only on the Cancelar or Sair states. One selector model is created once and
 * shared by every selector page.
 */
using System.Threading;
using System.Threading.Tasks;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View.Wpf;
using Verion.Presentation.View.Components.Seletor;
using ExemploSeletorLC.ModeloApresentacao;
using ExemploSeletorLC.Seletor;
using ExemploSeletorLC.Configuracao;
using Verion.Threading;

namespace ExemploSeletorLC.PainelDeControle
{
    /// <summary>
    /// Gerencia o ciclo de vida da aplicação.
    /// </summary>
    public class CicloDeVidaPainel : Lifecycle<EntradaCicloDeVidaPainel, ResultadoCicloDeVidaPainel>
    {
        /// <summary>
        /// This is the context captured at startup. Each page step switches to it before creating
        /// or running pages.
        /// </summary>
        private readonly SynchronizationContext contextoSincronizacao;
        private readonly Factory<ModeloApresentacaoSeletor> fabricaSeletor;
        private readonly Factory<ModeloApresentacaoTelaConfiguracao> fabricaTelaConfiguracao;

        private Bus bus;
        private readonly WpfNavigationControllerFactory navigationControllerFactory;
        private WpfNavigationController controladorNavegacao;
        private WpfMessageDialog dialogoMensagem;
        private PresentationExecutionContext contextoExecucaoApresentacao;
        /// <summary>
        /// Created lazily on the first push and reused afterwards, so a later selector page gets
        /// the same model instance.
        /// </summary>
        private IModeloApresentacaoSeletor modeloApresentacaoSeletor = null;

        public CicloDeVidaPainel(WpfNavigationControllerFactory navigationControllerFactory, SynchronizationContext contextoSincronizacao, Factory<ModeloApresentacaoSeletor> fabricaSeletor, Factory<ModeloApresentacaoTelaConfiguracao> fabricaTelaConfiguracao)
        {
            this.navigationControllerFactory = navigationControllerFactory;
            this.contextoSincronizacao = contextoSincronizacao;
            this.fabricaSeletor = fabricaSeletor;
            this.fabricaTelaConfiguracao = fabricaTelaConfiguracao;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Loops until Cancelar or Sair is produced; each step returns the next state and whether
        /// its page must be initialized.
        /// </summary>
        public async Task<ResultadoCicloDeVidaPainel> RunAsync(EntradaCicloDeVidaPainel entrada, CancellationToken cancellationToken = default)
        {
            // Runs before any navigation work. A null Bus throws here, and nothing has been
            // created at that point.
            ValidacaoEntrada(entrada);

            // The first pass always pushes a new selector page, because inicializar is true and
            // nothing is current yet.
            var estadoCicloDeVida = new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Seletor, true);

            // ConfigureAwait(true) keeps the continuation on the captured context. The step
            // methods rely on this, and on the fields set here, before the loop starts.
            controladorNavegacao = (WpfNavigationController)await navigationControllerFactory.Create().ConfigureAwait(true);
            dialogoMensagem = new WpfMessageDialog();
            // One dialog and one context are shared by every page run in this lifecycle.
            contextoExecucaoApresentacao = new PresentationExecutionContext(dialogoMensagem, contextoSincronizacao);

            // Trace: Seletor(true) pushes a page; Configuracao gives TesteConfiguracao(true),
            // which pushes the screen; Salvar pops back and gives Seletor(true). That selector
            // page is now current, so it is rerun rather than pushed again.
            do
            {
                switch (estadoCicloDeVida.Estado)
                {
                    case EstadoCicloDeVidaPainel.Cancelar:
                        return new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Cancelar);
                    case EstadoCicloDeVidaPainel.Sair:
                        return new ResultadoCicloDeVidaPainel(OpcoesCicloDeVidaPainel.Sair);
                    case EstadoCicloDeVidaPainel.Seletor:
                        estadoCicloDeVida = await PaginaSeletor(estadoCicloDeVida.Inicializar, cancellationToken).ConfigureAwait(true);
                        break;
                    case EstadoCicloDeVidaPainel.TesteConfiguracao:
                        estadoCicloDeVida = await PaginaConfiguracao(estadoCicloDeVida.Inicializar, cancellationToken).ConfigureAwait(true);
                        break;
                    default:
                        // Throws for any state value outside the four handled cases.
                        throw new System.Exception("Erro em EstadoCicloDeVidaPainel");
                }
            } while (true);
        }

        private void ValidacaoEntrada(EntradaCicloDeVidaPainel entrada)
        {
            if (entrada.Bus == null)
                throw new System.Exception("Bus esta nulo");

            bus = entrada.Bus;
        }

        private async Task<EstadoCicloDeVida> PaginaSeletor(bool inicializar, CancellationToken cancellationToken)
        {
            // Moves onto the stored context before touching any control. This is needed because
            // App runs the lifecycle inside Task.Run.
            await ContextSwitcher.SwitchTo(contextoSincronizacao);
            ResultadoSeletor resultadoSeletor;

            // A new page is pushed only when no selector page is current: after a save has popped
            // back to one, that page is run again with EntradaSeletor(true), so the stack does not
            // grow.
            if (inicializar && !(controladorNavegacao.CurrentPresenter is Seletor.PaginaSeletor))
            {
                // The ??= operator creates the model only once per lifecycle instance.
                modeloApresentacaoSeletor ??= fabricaSeletor.Create();

                // Disposing the page at the end of the using block also disposes its model,
                // through PaginaSeletor.Dispose.
                using (var paginaSeletor = new Seletor.PaginaSeletor(modeloApresentacaoSeletor))
                {
                    await controladorNavegacao.PushAsync(paginaSeletor).ConfigureAwait(true);
                    resultadoSeletor = await paginaSeletor.RunAsync(new EntradaSeletor(true), contextoExecucaoApresentacao).ConfigureAwait(true);
                }
            }
            else
                resultadoSeletor = await ((Seletor.PaginaSeletor)controladorNavegacao.CurrentPresenter).RunAsync(new EntradaSeletor(inicializar), contextoExecucaoApresentacao).ConfigureAwait(true);

            // A null result stops the lifecycle with an exception instead of defaulting to any
            // state.
            if (resultadoSeletor == null)
                throw new System.Exception("resultadoSeletor esta nulo");


            // Cancelar ends the loop. Voltar reruns the current selector page without initializing
            // it, which goes through the cast branch above and requires a PaginaSeletor to be
            // current. Configuracao pushes a new configuration screen.
            switch (resultadoSeletor.OpcaoSelecionada)
            {
                case OpcoesSeletor.Cancelar:
                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Cancelar, false);
                case OpcoesSeletor.Voltar:
                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Seletor, false);
                case OpcoesSeletor.Configuracao:
                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.TesteConfiguracao, true);
                default:
                    throw new System.Exception("Erro em resultadoSeletor.OpcaoSelecionada");
            }
        }

        private async Task<EstadoCicloDeVida> PaginaConfiguracao(bool inicializar, CancellationToken cancellationToken)
        {
            await ContextSwitcher.SwitchTo(contextoSincronizacao);
            ResultadoTelaConfiguracao resultadoTelaConfiguracao;

            // A new screen model and content are built on every call. They are handed to a page
            // only when inicializar is true.
            var modeloApresentacaoConteudoTelaConfiguracao = new ModeloApresentacaoConteudoTelaConfiguracao("Teste tela configuração 1!");
            ModeloApresentacaoTelaConfiguracao modeloApresentacaoTelaConfiguracao = fabricaTelaConfiguracao.Create();
            modeloApresentacaoTelaConfiguracao.Titulo = "Teste tela Configuracação";
            modeloApresentacaoTelaConfiguracao.Conteudo = modeloApresentacaoConteudoTelaConfiguracao;


            // Without initialization, the current presenter is cast to TelaConfiguracao. The cast
            // throws if another page is on top.
            if (inicializar)
            {
                using (var paginaConfiguracao = new TelaConfiguracao(modeloApresentacaoTelaConfiguracao))
                {
                    await controladorNavegacao.PushAsync(paginaConfiguracao).ConfigureAwait(true);
                    resultadoTelaConfiguracao = await paginaConfiguracao.RunAsync(new EntradaTelaConfiguracao(true), contextoExecucaoApresentacao).ConfigureAwait(true);
                }
            }
            else
                resultadoTelaConfiguracao = await ((TelaConfiguracao)controladorNavegacao.CurrentPresenter).RunAsync(new EntradaTelaConfiguracao(false), contextoExecucaoApresentacao).ConfigureAwait(true);

            if (resultadoTelaConfiguracao == null)
                throw new System.Exception("resultadoTelaConfiguracao esta nulo");


            switch (resultadoTelaConfiguracao.OpcaoSelecionada)
            {
                case OpcoesTelaConfiguracao.Cancelar:
                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Cancelar, false);
                case OpcoesTelaConfiguracao.Descartar:
                    // The pop happens only when the configuration screen is on top, so the
                    // selector page beneath becomes current. Returning false makes that page run
                    // again with EntradaSeletor(false).
                    if (controladorNavegacao.CurrentPresenter is TelaConfiguracao)
                        await controladorNavegacao.PopAsync().ConfigureAwait(true);

                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Seletor, false);
                case OpcoesTelaConfiguracao.Salvar:
                    if (controladorNavegacao.CurrentPresenter is TelaConfiguracao)
                        await controladorNavegacao.PopAsync().ConfigureAwait(true);

                    // Saving reinitializes the selector page that the pop made current.
                    return new EstadoCicloDeVida(EstadoCicloDeVidaPainel.Seletor, true);
                default:
                    throw new System.Exception("Erro em resultadoTelaConfiguracao.OpcaoSelecionada");
            }
        }

        /// <summary>
        /// Next state together with whether its page must be initialized.
        /// </summary>
        private struct EstadoCicloDeVida
        {
            /// <summary>
            /// A value pair produced by each step and read by the RunAsync loop.
            /// </summary>
            public EstadoCicloDeVida(EstadoCicloDeVidaPainel estado, bool inicializar)
            {
                Estado = estado;
                Inicializar = inicializar;
            }

            public EstadoCicloDeVidaPainel Estado { get; }
            public bool Inicializar { get; }
        }

        /// <summary>
        /// Cancelar and Sair end the loop. Seletor and TesteConfiguracao each map to one step
        /// method.
        /// </summary>
        private enum EstadoCicloDeVidaPainel
        {
            Cancelar,
            Sair,
            Seletor,
            TesteConfiguracao
        }
    }
}
