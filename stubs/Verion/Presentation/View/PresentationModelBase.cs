// Stand-ins for the maker's presentation-model base and its helpers (Verion.Presentation.View),
// which can't be had.
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Verion.Domain.Application.Messaging;
using Verion.Presentation.View.UseCase;

namespace Verion.Presentation.View
{
    /// <summary>
    /// A run: RunAsync calls OnRunStarting and ends with the result handed to Finish. While a run is
    /// open, NavigationGotBack and NavigationExited from the Bus reach their handlers. Dispose ends
    /// an open run; the model can run again after it.
    /// </summary>
    public abstract class PresentationModelBase<TIn, TOut> : PresentationModel<TIn, TOut>, INotifyPropertyChanged, IDisposable
    {
        private readonly Bus bus;
        private TaskCompletionSource<TOut> run;

        protected PresentationModelBase(Bus bus)
        {
            this.bus = bus;
            PropertyChangedDispatcher = new PropertyChangedDispatcher(propertyName => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string PresenterTitle { get; protected set; }

        protected PropertyChangedDispatcher PropertyChangedDispatcher { get; }

        public async Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            var thisRun = new TaskCompletionSource<TOut>(TaskCreationOptions.RunContinuationsAsynchronously);
            run = thisRun;
            try
            {
                using (bus.Subscribe<NavigationGotBack>(NavigationGotBackHandler))
                using (bus.Subscribe<NavigationExited>(NavigationExitedHandler))
                using (cancellationToken.Register(() => thisRun.TrySetCanceled(cancellationToken)))
                {
                    OnRunStarting(input);
                    return await thisRun.Task;
                }
            }
            finally
            {
                if (run == thisRun)
                    run = null;
            }
        }

        protected virtual void OnRunStarting(TIn input)
        {
        }

        /// <summary>
        /// Ends the open run with this result; with no run open it changes nothing.
        /// </summary>
        protected Task Finish(TOut result)
        {
            run?.TrySetResult(result);
            return Task.CompletedTask;
        }

        protected virtual Task NavigationGotBackHandler(NavigationGotBack message, CancellationToken cancellationToken) => Task.CompletedTask;

        protected virtual Task NavigationExitedHandler(NavigationExited message, CancellationToken cancellationToken) => Task.CompletedTask;

        public void Dispose()
        {
            run?.TrySetCanceled();
        }
    }

    /// <summary>
    /// Raises the model's PropertyChanged for a property name.
    /// </summary>
    public sealed class PropertyChangedDispatcher
    {
        private readonly Action<string> raise;

        internal PropertyChangedDispatcher(Action<string> raise)
        {
            this.raise = raise;
        }

        public void Notify(string propertyName) => raise(propertyName);
    }

    /// <summary>
    /// What a presenter's run is given: the message dialog and the UI synchronization context.
    /// </summary>
    public sealed class PresentationExecutionContext
    {
        public PresentationExecutionContext(MessageDialog messageDialog, SynchronizationContext synchronizationContext)
        {
        }
    }

    public interface MessageDialog
    {
    }

    /// <summary>
    /// Published by the navigation controller when the user went back to the previous page.
    /// </summary>
    public sealed class NavigationGotBack
    {
    }

    /// <summary>
    /// Published by the navigation controller when its window was closed.
    /// </summary>
    public sealed class NavigationExited
    {
    }

    /// <summary>
    /// Creates a T from the container.
    /// </summary>
    public interface Factory<T>
    {
        T Create();
    }

    /// <summary>
    /// A command that runs its action, handing the action its parameter where it takes one.
    /// </summary>
    public sealed class SynchronizedCommand : ICommand
    {
        private readonly Action<object> action;

        public SynchronizedCommand(Action action)
            : this(_ => action())
        {
        }

        public SynchronizedCommand(Action<object> action)
        {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => action(parameter);
    }
}
