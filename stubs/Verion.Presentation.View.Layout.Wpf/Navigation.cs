// Stand-ins for the maker's WPF navigation (Verion.Presentation.View.Wpf), which can't be had: a
// WPF NavigationWindow shows the presenters and does the navigating.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Navigation;
using Verion.Domain.Application.Messaging;
using Verion.Infrastructure.DependencyInversion;
using Verion.Presentation.View.UseCase;
using Verion.Threading;

namespace Verion.Presentation.View.Wpf
{
    public interface NavigationControllerConfiguration
    {
        double Height { get; }
        double Width { get; }

        /// <summary>
        /// An exclusive window stays on top of the others.
        /// </summary>
        bool IsExclusive { get; }

        NavigationUIVisibility NavigationUIVisibility { get; }
    }

    public sealed class WpfNavigationControllerFactory
    {
        private readonly SynchronizationContext synchronizationContext;
        private readonly NavigationControllerConfiguration configuration;
        private readonly Bus bus;

        public WpfNavigationControllerFactory(SynchronizationContext synchronizationContext, NavigationControllerConfiguration configuration, Bus bus)
        {
            this.synchronizationContext = synchronizationContext;
            this.configuration = configuration;
            this.bus = bus;
        }

        /// <summary>
        /// Opens the window on the UI context, sized and set up from the configuration.
        /// </summary>
        public async Task<WpfNavigationController> Create()
        {
            await ContextSwitcher.SwitchTo(synchronizationContext);
            var window = new NavigationWindow
            {
                Height = configuration.Height,
                Width = configuration.Width,
                Topmost = configuration.IsExclusive,
                ShowsNavigationUI = configuration.NavigationUIVisibility != NavigationUIVisibility.Hidden
            };
            var controller = new WpfNavigationController(window, bus);
            window.Show();
            return controller;
        }
    }

    /// <summary>
    /// Pushes and pops presenters on its window. The user's Back publishes NavigationGotBack once
    /// the previous page is current; closing the window publishes NavigationExited.
    /// </summary>
    public sealed class WpfNavigationController
    {
        private readonly NavigationWindow window;
        private TaskCompletionSource navigation;
        private bool goingBack;

        internal WpfNavigationController(NavigationWindow window, Bus bus)
        {
            this.window = window;
            window.Navigating += (sender, e) => goingBack = e.NavigationMode == NavigationMode.Back;
            window.Navigated += async (sender, e) =>
            {
                if (navigation != null)
                {
                    var finished = navigation;
                    navigation = null;
                    finished.SetResult();
                }
                else if (goingBack)
                    await bus.PublishAsync(new NavigationGotBack());
            };
            window.Closed += async (sender, e) => await bus.PublishAsync(new NavigationExited());
        }

        public object CurrentPresenter => window.Content;

        public Task PushAsync<TIn, TOut>(Presenter<TIn, TOut> presenter) => NavigateAsync(() => window.Navigate(presenter));

        public Task PopAsync() => NavigateAsync(window.GoBack);

        /// <summary>
        /// Completes when the controller's own navigation has made its page current.
        /// </summary>
        private Task NavigateAsync(Action navigate)
        {
            navigation = new TaskCompletionSource();
            navigate();
            return navigation.Task;
        }
    }

    /// <summary>
    /// The message dialog handed to the presenters; nothing calls into it.
    /// </summary>
    public sealed class WpfMessageDialog : MessageDialog
    {
    }
}

namespace Verion.Presentation.View.Wpf.DependencyInversion
{
    /// <summary>
    /// Registers nothing that the application's presentation builder doesn't register itself.
    /// </summary>
    public sealed class WpfViewContainerBuilder : ImmutableContainerBuilder
    {
        public WpfViewContainerBuilder()
            : base(Array.Empty<ContainerRegistration>())
        {
        }
    }
}
