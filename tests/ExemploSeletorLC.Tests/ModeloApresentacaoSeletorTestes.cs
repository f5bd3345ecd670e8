/*
 * Tests drive the selector model the way its view does: each button is reached by its index in one
 * of the two bars, and its Commando is run with the button itself as the parameter. xUnit creates
 * a new instance of the class for each test, so every test gets its own Bus and model, and no
 * subscription or state carries over between tests. The run tests start RunAsync without awaiting
 * it, then press a button or publish a navigation message on the bus, and only then await the
 * result and check the OpcaoSelecionada it carries.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ExemploSeletorLC.ModeloApresentacao;
using ExemploSeletorLC.Seletor;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View;
using Verion.Presentation.View.Components;
using Verion.Presentation.View.Components.Seletor;
using Xunit;

namespace ExemploSeletorLC.Tests
{
    /// <summary>
    /// Os trabalhos da tela do seletor, com o modelo feito como o contêiner o faz e cada botão
    /// alcançado pelas barras e pressionado como a vista o faz.
    /// </summary>
    public class ModeloApresentacaoSeletorTestes
    {
        /// <summary>
        /// The model is built with this same bus, so a NavigationGotBack or NavigationExited that a
        /// test publishes here is what reaches the model's run.
        /// </summary>
        private readonly Bus bus = new Bus();
        private readonly ModeloApresentacaoSeletor modelo;
        private readonly PresentationExecutionContext contexto = new PresentationExecutionContext(null, new SynchronizationContext());

        public ModeloApresentacaoSeletorTestes()
        {
            modelo = new ModeloApresentacaoSeletor(bus, new SynchronizationContext());
        }

        /// <summary>
        /// These fixed indexes tie each name to a button. In the group bar, 0 is configuration and
        /// 1 is operation; in the screens bar, 0 is the summary and 1 is the configuration screen.
        /// Reordering the model's primary buttons breaks every test that uses them.
        /// </summary>
        private IModeloApresentacaoBotaoInterativoBiFasico BotaoConfiguracao => modelo.BarraGrupoTelas.BotoesInterativosPrimarios[0];
        private IModeloApresentacaoBotaoInterativoBiFasico BotaoOperacao => modelo.BarraGrupoTelas.BotoesInterativosPrimarios[1];
        private IModeloApresentacaoBotaoInterativoBiFasico BotaoResumo => modelo.BarraTelas.BotoesInterativosPrimarios[0];
        private IModeloApresentacaoBotaoInterativoBiFasico BotaoTelaConfiguracao => modelo.BarraTelas.BotoesInterativosPrimarios[1];
        /// <summary>
        /// What a secondary index means depends on the view that is shown. In the configuration
        /// view, 0 is On and 1 is Off; in the operation view, 0 is diagnostico, 1 is mais and 2 is
        /// menos.
        /// </summary>
        private IModeloApresentacaoBotaoInterativo Secundario(int indice) => modelo.BarraGrupoTelas.BotoesInterativosSecundarios[indice];

        /// <summary>
        /// A filler button has a null Commando, so pressing one throws a NullReferenceException
        /// here.
        /// </summary>
        private static void Pressionar(IModeloApresentacaoBotaoInterativo botao) => botao.Commando.Execute(botao);

        [Fact]
        public void AbreNaVistaConfiguracao()
        {
            var conteudo = Assert.IsType<ModeloApresentacaoConteudoPrincipal2>(modelo.ConteudoPrincipal);

            Assert.Equal(18, conteudo.Dados.Count);
            // Only the first of the 18 rows starts switched on.
            Assert.Equal(new[] { true }.Concat(Enumerable.Repeat(false, 17)), conteudo.Dados.Select(dado => dado.Valor));
            Assert.Equal(new[] { "On", "Off" }, modelo.BarraGrupoTelas.BotoesInterativosSecundarios.Select(botao => botao.Titulo));
            Assert.True(BotaoConfiguracao.Selecionado);
        }

        [Fact]
        public void OperacaoMostraCemMilLinhasEMaisEMenosMudamALinhaSelecionada()
        {
            Pressionar(BotaoOperacao);
            var conteudo = Assert.IsType<ModeloApresentacaoConteudoPrincipal1>(modelo.ConteudoPrincipal);
            Assert.Equal(new[] { "diagnostico", "mais", "menos" }, modelo.BarraGrupoTelas.BotoesInterativosSecundarios.Select(botao => botao.Imagem));
            var mais = Secundario(1);
            var menos = Secundario(2);

            // No row is selected yet. The check after these presses finds every row still holding
            // Valor equal to Id, so mais and menos change nothing without a selection.
            Pressionar(mais);
            Pressionar(menos);
            Pressionar(menos);

            Assert.Equal(100_000, conteudo.Dados.Count);
            for (var i = 0; i < conteudo.Dados.Count; ++i)
                Assert.True(conteudo.Dados[i].Id == i + 1 && conteudo.Dados[i].Valor == i + 1, $"linha {i + 1}");

            // Dados[4] is the row with Id 5 and Valor 5. Pressing mais takes it to 6, and two
            // presses of menos take it from 6 to 4.
            conteudo.ItemSelecionado = conteudo.Dados[4];
            Pressionar(mais);
            Assert.Equal(6, conteudo.Dados[4].Valor);
            Pressionar(menos);
            Pressionar(menos);
            Assert.Equal(4, conteudo.Dados[4].Valor);
        }

        [Fact]
        public void OnEOffMudamALinhaSelecionadaSoNaVistaConfiguracao()
        {
            var conteudo = (ModeloApresentacaoConteudoPrincipal2)modelo.ConteudoPrincipal;
            // The On and Off buttons are captured here, while the configuration view is shown, and
            // are pressed again after the switch to the operation view.
            var ligar = Secundario(0);
            var desligar = Secundario(1);
            conteudo.ItemSelecionado = conteudo.Dados[1];

            Pressionar(ligar);
            Assert.True(conteudo.Dados[1].Valor);
            Pressionar(desligar);
            Assert.False(conteudo.Dados[1].Valor);

            Pressionar(BotaoOperacao);
            var operacao = (ModeloApresentacaoConteudoPrincipal1)modelo.ConteudoPrincipal;
            operacao.ItemSelecionado = operacao.Dados[1];
            // The captured On and Off buttons are pressed with operation row 2 selected. The view
            // stays the same object and the row keeps Valor 2.
            Pressionar(ligar);
            Pressionar(desligar);
            Assert.Same(operacao, modelo.ConteudoPrincipal);
            Assert.Equal(2, operacao.Dados[1].Valor);
        }

        [Fact]
        public void ResumoMostraAsDezoitoLinhasSemBotoesSecundarios()
        {
            Pressionar(BotaoResumo);

            var conteudo = Assert.IsType<ModeloApresentacaoResumo>(modelo.ConteudoPrincipal);
            // The summary lists Ids 1 to 18, the same rows as the configuration view, and clears
            // the secondary buttons.
            Assert.Equal(Enumerable.Range(1, 18), conteudo.Dados.Select(dado => dado.Id));
            Assert.Empty(modelo.BarraGrupoTelas.BotoesInterativosSecundarios);
        }

        [Fact]
        public async Task BotaoDaTelaDeConfiguracaoTerminaAExecucao()
        {
            // The run is left pending until the button press below ends it.
            var execucao = modelo.RunAsync(new EntradaSeletor(false), contexto);

            Pressionar(BotaoTelaConfiguracao);

            Assert.Equal(OpcoesSeletor.Configuracao, (await execucao).OpcaoSelecionada);
        }

        [Fact]
        public async Task NavegacaoTerminaSoAExecucaoAbertaETambemDepoisDeDispose()
        {
            // These messages are published before any run starts. The run opened next is still
            // incomplete, so earlier messages are not held for a later run.
            await bus.PublishAsync(new NavigationGotBack());
            await bus.PublishAsync(new NavigationExited());
            var execucao = modelo.RunAsync(new EntradaSeletor(false), contexto);
            Assert.False(execucao.IsCompleted);

            await bus.PublishAsync(new NavigationGotBack());
            Assert.Equal(OpcoesSeletor.Voltar, (await execucao).OpcaoSelecionada);

            // After Dispose a new run starts on the same model and still receives bus messages:
            // NavigationExited ends it with Cancelar, where NavigationGotBack gave Voltar.
            modelo.Dispose();
            execucao = modelo.RunAsync(new EntradaSeletor(false), contexto);
            await bus.PublishAsync(new NavigationExited());
            Assert.Equal(OpcoesSeletor.Cancelar, (await execucao).OpcaoSelecionada);
        }

        [Fact]
        public void ExecucaoInicializadaVoltaAVistaConfiguracaoEAOutraMantemAVista()
        {
            Pressionar(BotaoOperacao);
            var operacao = modelo.ConteudoPrincipal;

            // The EntradaSeletor flag decides what a run does with the view. false keeps the
            // operation view already shown; true brings back a configuration view with its On and
            // Off buttons. Dispose follows each run before the next RunAsync starts.
            _ = modelo.RunAsync(new EntradaSeletor(false), contexto);
            Assert.Same(operacao, modelo.ConteudoPrincipal);
            modelo.Dispose();

            _ = modelo.RunAsync(new EntradaSeletor(true), contexto);
            Assert.IsType<ModeloApresentacaoConteudoPrincipal2>(modelo.ConteudoPrincipal);
            Assert.Equal(new[] { "On", "Off" }, modelo.BarraGrupoTelas.BotoesInterativosSecundarios.Select(botao => botao.Titulo));
            modelo.Dispose();
        }

        [Fact]
        public void CoresChegamAosBotoesDasDuasBarrasEABarraDeStatus()
        {
            modelo.CorFundoBotaoPrimario = "#111111";
            modelo.CorFundoBotaoPrimarioSelecionado = "#222222";
            modelo.CorFundoBotaoSecundario = "#333333";
            modelo.CorFundoBarraStatus = "#444444";

            // Each bar has two primary buttons, 4 in total. All of them take both the normal and
            // the selected primary colour.
            var primarios = modelo.BarraGrupoTelas.BotoesInterativosPrimarios.Concat(modelo.BarraTelas.BotoesInterativosPrimarios).ToList();
            Assert.Equal(4, primarios.Count);
            Assert.All(primarios, botao => Assert.Equal(("#111111", "#222222"), (botao.CorFundo, botao.CorFundoSelecionado)));
            Assert.All(modelo.BarraGrupoTelas.BotoesInterativosSecundarios, botao => Assert.Equal("#333333", botao.CorFundo));
            // The one status colour set on the model becomes both the primary and the secondary
            // background of the status bar.
            Assert.Equal(("#444444", "#444444"), (modelo.BarraStatus.CorFundoPrimaria, modelo.BarraStatus.CorFundoSecundaria));
        }

        [Fact]
        public void TelaDeLog()
        {
            var item = new ItemLog();

            modelo.AdicionarItemTelaLog(item);
            Assert.Same(item, Assert.Single(modelo.ItemsTelaLog));
            modelo.LimparTelaLog();
            Assert.Empty(modelo.ItemsTelaLog);

            modelo.ExibirTelaLog();
            Assert.True(modelo.TelaLogVisivel);
            modelo.EsconderTelaLog();
            Assert.False(modelo.TelaLogVisivel);
        }

        /// <summary>
        /// An empty IItemLog is enough, since the test checks the log list only by reference.
        /// </summary>
        private sealed class ItemLog : IItemLog
        {
        }
    }
}
