/*
 * Composes the application's dependency-injection container from four builders: local time, WPF
 * view, domain and presentation. The UI `SynchronizationContext` passed to the constructor reaches
 * only the presentation builder.
 */
using System.Collections.Generic;
using System.Threading;
using Verion.Infrastructure;
using Verion.Infrastructure.DependencyInversion;
using Verion.Domain.Infrastructure.DependencyInversion;
using Verion.Presentation.View.Wpf.DependencyInversion;

namespace ExemploSeletorLC.InjecaoDependencia
{
	public sealed class AplicacaoContainerBuilder : ImmutableContainerBuilder
	{
		public AplicacaoContainerBuilder(SynchronizationContext synchronizationContext)
			: base(GetBuilders(synchronizationContext))
		{

		}

		/// <summary>
		/// An iterator, so the builders are created lazily when the base class enumerates the
		/// sequence, in the order yielded.
		/// </summary>
		private static IEnumerable<ContainerBuilder> GetBuilders(SynchronizationContext synchronizationContext)
		{
			yield return new LocalTimeProviderContainerBuilder();
			yield return new WpfViewContainerBuilder();
			yield return new DomainContainerBuilder();
			yield return new ApresentacaoContainerBuilder(synchronizationContext);
		}
	}
}
