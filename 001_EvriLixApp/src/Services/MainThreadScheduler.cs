/*
 * Runs delegates on the dispatcher of whichever thread constructs it, so it has to be created on
 * the UI thread. Calls from that thread run inline, and calls from other threads are marshalled
 * through the dispatcher. The Invoke versions block until the delegate finishes, and the
 * InvokeAsync versions return the dispatcher's task.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using EvriLix.Shared.Contracts.Reactive;

namespace EvriLix.App.Services;

public class MainThreadScheduler : IMainThreadScheduler
{
    private readonly Dispatcher _dispatcher;

    public MainThreadScheduler()
    {
        _dispatcher = Dispatcher.CurrentDispatcher;
    }

    public void Invoke(Action action)
    {
        if (!_dispatcher.CheckAccess())
        {
            _dispatcher.Invoke(action);
            return;
        }

        action();
    }

    public T Invoke<T>(Func<T> func)
    {
        if (!_dispatcher.CheckAccess())
        {
            return _dispatcher.Invoke(func);
        }

        return func();
    }

    public Task InvokeAsync(Action action)
    {
        if (!_dispatcher.CheckAccess())
        {
            return _dispatcher.InvokeAsync(action).Task;
        }

        // On the owning thread the action runs synchronously, and an exception is thrown directly
        // instead of being returned as a faulted task.
        action();
        return Task.CompletedTask;
    }

    public Task<T> InvokeAsync<T>(Func<T> func)
    {
        if (!_dispatcher.CheckAccess())
        {
            return _dispatcher.InvokeAsync(func).Task;
        }

        // If func throws here, the exception escapes synchronously because Task.FromResult is
        // never reached.
        return Task.FromResult(func());
    }
}
