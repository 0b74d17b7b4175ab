/*
 * Runs delegates on the main thread, synchronously or as awaitable tasks.
 */
namespace EvriLix.Shared.Contracts.Reactive;

public interface IMainThreadScheduler
{
    void Invoke(Action action);
    T Invoke<T>(Func<T> func);
    Task InvokeAsync(Action action);
    Task<T> InvokeAsync<T>(Func<T> func);
}
