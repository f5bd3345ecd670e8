// Stand-in for the maker's context switcher (Verion.Threading), which can't be had: awaiting
// SwitchTo(context) resumes the awaiting method on that synchronization context.
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Verion.Threading
{
    public static class ContextSwitcher
    {
        public static ContextAwaiter SwitchTo(SynchronizationContext context) => new ContextAwaiter(context);

        public readonly struct ContextAwaiter : INotifyCompletion
        {
            private readonly SynchronizationContext context;

            public ContextAwaiter(SynchronizationContext context)
            {
                this.context = context;
            }

            public ContextAwaiter GetAwaiter() => this;

            public bool IsCompleted => SynchronizationContext.Current == context;

            public void OnCompleted(Action continuation) => context.Post(_ => continuation(), null);

            public void GetResult()
            {
            }
        }
    }
}
