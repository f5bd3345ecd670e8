/*
 * Builds the application's immutable dependency container from a fixed list of registrations. The
 * UI SynchronizationContext and the navigation services are singletons, while the panel life cycle
 * and both presentation models are transient.
 */
using ExemploSeletorLC.ModeloApresentacao;
using ExemploSeletorLC.PainelDeControle;
using ExemploSeletorLC.Wpf;
using System.Collections.Generic;
using System.Threading;
using Verion.Domain.Application;
using Verion.Infrastructure.DependencyInversion;
using Verion.Presentation.View.Wpf;

namespace ExemploSeletorLC.InjecaoDependencia
{
    public class ApresentacaoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetRegistry is an iterator, so each registration is produced only as the base class
        /// enumerates the sequence.
        /// </summary>
        public ApresentacaoContainerBuilder(SynchronizationContext synchronizationContext) : base(GetRegistry(synchronizationContext)) { }

        private static IEnumerable<ContainerRegistration> GetRegistry(SynchronizationContext synchronizationContext)
        {
            // The given SynchronizationContext instance itself is registered as the single shared
            // one.
            yield return CreateSingleton(synchronizationContext);
            yield return CreateSingleton<Verion.Infrastructure.ApplicationMetadata, WpfApplicationMetaData>();
            yield return CreateSingleton<NavigationControllerConfiguration, WpfNavigationControllerConfiguration>();
            yield return CreateSingleton<WpfNavigationControllerFactory>();

            // Transient registrations give a new instance each time they are resolved, so each
            // screen gets its own model.
            yield return CreateTransient<CicloDeVidaPainel>();

            yield return CreateTransient<ModeloApresentacaoSeletor>();
            yield return CreateTransient<Configuracao.ModeloApresentacaoTelaConfiguracao>();
        }
    }
}
