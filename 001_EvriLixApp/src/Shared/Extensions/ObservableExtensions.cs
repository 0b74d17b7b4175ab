using EvriLix.Shared.Contracts.Exceptions;
using R3;

namespace EvriLix.Shared.Extensions;

public static class ObservableExtensions
{
    /// <summary>
    /// Subscribes and hands each error to the handler; an error does not end the stream.
    /// </summary>
    public static IDisposable SubscribeHandled<T, THandler>(this Observable<T> source, IExceptionHandler<THandler> exceptionHandler)
    {
        return source.Subscribe(
            _ => { },
            exceptionHandler.HandleAsError,
            result =>
            {
                if (result.IsFailure)
                {
                    exceptionHandler.HandleAsError(result.Exception);
                }
            });
    }

    /// <summary>
    /// SelectAwait for an asynchronous action that gives no value back: one item at a time, in order.
    /// </summary>
    public static Observable<Unit> SelectAwait<T>(this Observable<T> source, Func<T, CancellationToken, ValueTask> action)
    {
        return source.SelectAwait(async (item, ct) =>
        {
            await action(item, ct);
            return Unit.Default;
        });
    }
}
