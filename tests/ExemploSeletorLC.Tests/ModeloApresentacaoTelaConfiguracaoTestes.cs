/*
 * Checks the configuration screen model's two button bars and how each way of ending a run sets
 * the selected option. Each test first starts RunAsync and then acts, either through a button's
 * command or a navigation message on the model's Bus. It then awaits the pending task, and runs
 * the same model a second time.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ExemploSeletorLC.Configuracao;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View;
using Xunit;

namespace ExemploSeletorLC.Tests
{
    /// <summary>
    /// Os trabalhos da tela de configuração, com o modelo feito como o contêiner o faz.
    /// </summary>
    public class ModeloApresentacaoTelaConfiguracaoTestes
    {
        /// <summary>
        /// The model gets this same instance, so messages published here reach it; xUnit builds a
        /// new class instance per test, so no test shares a bus or model with another.
        /// </summary>
        private readonly Bus bus = new Bus();
        private readonly ModeloApresentacaoTelaConfiguracao modelo;
        private readonly PresentationExecutionContext contexto = new PresentationExecutionContext(null, new SynchronizationContext());

        public ModeloApresentacaoTelaConfiguracaoTestes()
        {
            modelo = new ModeloApresentacaoTelaConfiguracao(bus);
        }

        private Task<ResultadoTelaConfiguracao> Executar() => modelo.RunAsync(new EntradaTelaConfiguracao(true), contexto);

        [Fact]
        public void BarraEsquerdaEVoltarEEnchimentosEADireitaEnchimentosESalvar()
        {
            // Buttons with no command map to null whatever their title, so each bar must hold four
            // slots: Voltar then three empty ones on the left, three empty ones then Salvar on the
            // right.
            Assert.Equal(new[] { "Voltar", null, null, null }, modelo.BotoesEsquerdos.Select(botao => botao.Commando == null ? null : botao.Titulo));
            Assert.Equal(new[] { null, null, null, "Salvar" }, modelo.BotoesDireitos.Select(botao => botao.Commando == null ? null : botao.Titulo));
        }

        [Fact]
        public async Task VoltarDescartaESalvarSalva()
        {
            var execucao = Executar();
            var voltar = modelo.BotoesEsquerdos[0];
            // The run was started first, so executing the command ends that pending run; the
            // command receives its own button as the parameter.
            voltar.Commando.Execute(voltar);
            Assert.Equal(OpcoesTelaConfiguracao.Descartar, (await execucao).OpcaoSelecionada);

            execucao = Executar();
            var salvar = modelo.BotoesDireitos[3];
            salvar.Commando.Execute(salvar);
            Assert.Equal(OpcoesTelaConfiguracao.Salvar, (await execucao).OpcaoSelecionada);
        }

        [Fact]
        public async Task NavegacaoDescartaOuCancela()
        {
            var execucao = Executar();
            await bus.PublishAsync(new NavigationGotBack());
            Assert.Equal(OpcoesTelaConfiguracao.Descartar, (await execucao).OpcaoSelecionada);

            execucao = Executar();
            await bus.PublishAsync(new NavigationExited());
            Assert.Equal(OpcoesTelaConfiguracao.Cancelar, (await execucao).OpcaoSelecionada);
        }
    }
}
