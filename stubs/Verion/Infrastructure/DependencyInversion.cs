// Stand-in for the maker's dependency-inversion container (Verion.Infrastructure.DependencyInversion),
// which can't be had. The work is handed on to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Verion.Presentation.View;

namespace Verion.Infrastructure.DependencyInversion
{
    /// <summary>
    /// Resolves what the builder that built it registered, by constructor injection.
    /// </summary>
    public sealed class Container
    {
        private readonly IServiceProvider provider;

        internal Container(IServiceProvider provider)
        {
            this.provider = provider;
        }

        public T Resolve<T>() => provider.GetRequiredService<T>();
    }

    /// <summary>
    /// One service: its type, its implementation or instance, and its lifetime.
    /// </summary>
    public sealed class ContainerRegistration
    {
        internal ContainerRegistration(ServiceDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        internal ServiceDescriptor Descriptor { get; }
    }

    public abstract class ContainerBuilder
    {
        internal abstract IEnumerable<ContainerRegistration> Registrations { get; }
    }

    /// <summary>
    /// Holds a fixed set of registrations: its own, or those of the builders it is given, in their
    /// order; a later registration of the same type wins.
    /// </summary>
    public class ImmutableContainerBuilder : ContainerBuilder
    {
        private readonly ContainerRegistration[] registrations;

        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
            : this(builders.SelectMany(builder => builder.Registrations))
        {
        }

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
        {
            this.registrations = registrations.ToArray();
        }

        internal override IEnumerable<ContainerRegistration> Registrations => registrations;

        public Container Build()
        {
            IServiceCollection services = new ServiceCollection();
            foreach (var registration in registrations)
                services.Add(registration.Descriptor);

            // Factory<T> is resolvable for every T; each Create() resolves T from this container.
            services.AddSingleton(typeof(Factory<>), typeof(ContainerFactory<>));
            return new Container(services.BuildServiceProvider());
        }

        protected static ContainerRegistration CreateSingleton<T>(T instance)
            => new ContainerRegistration(new ServiceDescriptor(typeof(T), instance));

        protected static ContainerRegistration CreateSingleton<TService, TImplementation>() where TImplementation : TService
            => new ContainerRegistration(new ServiceDescriptor(typeof(TService), typeof(TImplementation), ServiceLifetime.Singleton));

        protected static ContainerRegistration CreateSingleton<T>()
            => new ContainerRegistration(new ServiceDescriptor(typeof(T), typeof(T), ServiceLifetime.Singleton));

        protected static ContainerRegistration CreateTransient<T>()
            => new ContainerRegistration(new ServiceDescriptor(typeof(T), typeof(T), ServiceLifetime.Transient));
    }

    internal sealed class ContainerFactory<T> : Factory<T>
    {
        private readonly IServiceProvider provider;

        public ContainerFactory(IServiceProvider provider)
        {
            this.provider = provider;
        }

        public T Create() => provider.GetRequiredService<T>();
    }
}
