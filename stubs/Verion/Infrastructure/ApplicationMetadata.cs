// Stand-ins for the maker's application metadata and time-provider registrations
// (Verion.Infrastructure), which can't be had.
using System;

namespace Verion.Infrastructure
{
    /// <summary>
    /// What an application tells of itself; nothing in this program reads it.
    /// </summary>
    public interface ApplicationMetadata
    {
    }

    public enum DevelopmentStage
    {
        Alpha
    }

    /// <summary>
    /// Nothing in this program resolves a time provider, so this builder registers none.
    /// </summary>
    public sealed class LocalTimeProviderContainerBuilder : DependencyInversion.ImmutableContainerBuilder
    {
        public LocalTimeProviderContainerBuilder()
            : base(Array.Empty<DependencyInversion.ContainerRegistration>())
        {
        }
    }
}
