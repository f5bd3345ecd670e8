using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Verion.Infrastructure.DependencyInversion;
using ExemploSeletorLC.InjecaoDependencia;
using Verion.Domain.Application.Messaging;
using ExemploSeletorLC.PainelDeControle;

namespace ExemploSeletorLC
{
    /// <summary>
    /// Interação lógica para App.xaml
    /// </summary>
    public partial class App : Application
    {
        private Container container;

        public App()
        {
            // The Main generated from App.xaml calls InitializeComponent, which attaches Startup.
        }

        private async void Application_Startup(object sender, StartupEventArgs e)
        {
            // The container captures the UI synchronization context here, while still on the UI
            // thread, so later work can switch back to it.
            container = new AplicacaoContainerBuilder(SynchronizationContext.Current).Build();

            // The lifecycle runs off the UI thread; each page step switches back to the captured
            // context before touching WPF.
            await Task.Run(IniciarAplicacao).ConfigureAwait(false);
        }

        protected async Task IniciarAplicacao()
        {
            var bus = container.Resolve<Bus>();

            using (var lifecycle = container.Resolve<CicloDeVidaPainel>())
            {
                var mainMenuResult = await lifecycle.RunAsync(new EntradaCicloDeVidaPainel(bus)).ConfigureAwait(false);

                // Only Cancelar shuts the application down; any other result leaves it running
                // after the lifecycle is disposed. This may run off the UI thread, so the shutdown
                // goes through the application's dispatcher.
                if (mainMenuResult.OpcaoSelecionada == OpcoesCicloDeVidaPainel.Cancelar)
                {
                    Application.Current.Dispatcher.Invoke(() => Application.Current.Shutdown());
                    return;
                }
            }
        }
    }
}
