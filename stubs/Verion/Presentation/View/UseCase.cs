// Stand-ins for the maker's use-case contracts (Verion.Presentation.View.UseCase), which can't be
// had.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Verion.Presentation.View.UseCase
{
    /// <summary>
    /// A use case that runs from its input to its result.
    /// </summary>
    public interface Lifecycle<TIn, TOut> : IDisposable
    {
        Task<TOut> RunAsync(TIn input, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A view that a navigation controller shows, and that runs its model from input to result.
    /// </summary>
    public interface Presenter<TIn, TOut> : IDisposable
    {
        string Title { get; }

        Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
    }

    public interface PresentationModel<TIn, TOut>
    {
    }
}
