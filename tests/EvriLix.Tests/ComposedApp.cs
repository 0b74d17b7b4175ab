/*
 * Builds the program's real service collection over a fresh temporary folder, then swaps in test
 * doubles. The window service is replaced by a substitute, the logs are captured, and finished
 * messages are recorded. The provider is built lazily on first use of Services, so WriteSetting
 * calls must come before it. Dispose releases the provider and then deletes the folder.
 */
using EvriLix.App;
using EvriLix.App.Models;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Data.Messages;
using EvriLix.Shared.Data.Messages.ApplicationState;
using EvriLix.Shared.Data.Messages.Authentication;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using NSubstitute;
using R3;

namespace EvriLix.Tests;

/// <summary>
/// The program's own composition over a temporary data folder, with only the WPF-bound window
/// service replaced.
/// </summary>
internal sealed class ComposedApp : IDisposable
{
    /// <summary>
    /// A random name under the temp path, created when the object is constructed.
    /// </summary>
    public string DataFolder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    public LogCapture Logs { get; } = new();
    /// <summary>
    /// Passed in as the stream of later launches, so a test can push argument arrays into it.
    /// </summary>
    public Subject<string[]> LaunchesAfter { get; } = new();
    public List<InitChainFinishedMessage> FinishedMessages { get; } = [];

    /// <summary>
    /// One substitute implements the window interface and all five handler interfaces, so tests can
    /// cast Window to any of them.
    /// </summary>
    public IMainWindowService Window { get; } = (IMainWindowService)Substitute.For(
    [
        typeof(IMainWindowService), typeof(INotificationHandler<CloseApplicationMessage>),
        typeof(INotificationHandler<ShowMainWindowMessage>), typeof(INotificationHandler<ShowLogoutConfirmationDialog>),
        typeof(INotificationHandler<ApplicationStateChanged>), typeof(INotificationHandler<LogoutChainStartedMessage>)
    ], []);

    private ServiceProvider? _services;

    public ServiceProvider Services => _services ??= Build();

    public void WriteSetting(string name, string value) => File.WriteAllText(Path.Combine(DataFolder, name), value);

    private ServiceProvider Build()
    {
        var services = Composition.CreateServices(
            new LaunchInputs { StartupArgs = [], SubsequentLaunches = LaunchesAfter }, DataFolder);
        // Replace drops the first IMainWindowService registration and adds the substitute in its
        // place.
        services.Replace(ServiceDescriptor.Singleton(Window));
        services.AddSingleton<ILoggerProvider>(Logs);
        // This handler is added alongside any InitChainFinishedMessage handlers the composition
        // already registers.
        services.AddSingleton<INotificationHandler<InitChainFinishedMessage>>(new FinishedRecorder(FinishedMessages));
        return services.BuildServiceProvider();
    }

    public void Dispose()
    {
        _services?.Dispose();
        // The folder is deleted only after the provider has been disposed.
        Directory.Delete(DataFolder, recursive: true);
    }

    private sealed class FinishedRecorder(List<InitChainFinishedMessage> messages) : INotificationHandler<InitChainFinishedMessage>
    {
        public Task Handle(InitChainFinishedMessage notification, CancellationToken cancellationToken)
        {
            messages.Add(notification);
            return Task.CompletedTask;
        }
    }
}
