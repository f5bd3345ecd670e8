// Stand-ins for the maker's domain registrations and message bus (Verion.Domain.*), which can't
// be had: an in-process publish and subscribe.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Verion.Domain.Application.Messaging;
using Verion.Infrastructure.DependencyInversion;

namespace Verion.Domain.Application.Messaging
{
    /// <summary>
    /// Hands each published message to every handler subscribed to its type, in subscription order.
    /// </summary>
    public sealed class Bus
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public IDisposable Subscribe<TMessage>(Func<TMessage, CancellationToken, Task> handler)
        {
            var subscription = new Subscription(this, typeof(TMessage), (message, cancellationToken) => handler((TMessage)message, cancellationToken));
            lock (subscriptions)
                subscriptions.Add(subscription);
            return subscription;
        }

        public async Task PublishAsync<TMessage>(TMessage message, CancellationToken cancellationToken = default)
        {
            Subscription[] receivers;
            lock (subscriptions)
                receivers = subscriptions.Where(subscription => subscription.MessageType == typeof(TMessage)).ToArray();

            foreach (var receiver in receivers)
                await receiver.Handler(message, cancellationToken);
        }

        private sealed class Subscription : IDisposable
        {
            private readonly Bus bus;

            public Subscription(Bus bus, Type messageType, Func<object, CancellationToken, Task> handler)
            {
                this.bus = bus;
                MessageType = messageType;
                Handler = handler;
            }

            public Type MessageType { get; }
            public Func<object, CancellationToken, Task> Handler { get; }

            public void Dispose()
            {
                lock (bus.subscriptions)
                    bus.subscriptions.Remove(this);
            }
        }
    }
}

namespace Verion.Domain.Infrastructure.DependencyInversion
{
    /// <summary>
    /// Registers the one Bus of the application.
    /// </summary>
    public sealed class DomainContainerBuilder : ImmutableContainerBuilder
    {
        public DomainContainerBuilder()
            : base(new[] { CreateSingleton<Bus>() })
        {
        }
    }
}
