using System.Runtime.CompilerServices;
using System.Windows;
using EvriLix.App.Contracts;
using EvriLix.App.Models;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.Reactive;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Data;
using Microsoft.Extensions.DependencyInjection;
using WinFormsApplication = System.Windows.Forms.Application;

namespace EvriLix.App;

internal static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        using var stopListening = new CancellationTokenSource();
        var launchInputs = LaunchInputs.ForwardOrListen(args, stopListening.Token);
        if (launchInputs == null)
        {
            // Handed to the program that already runs.
            return;
        }

        Run(launchInputs);
        stopListening.Cancel();
    }

    /// <summary>
    /// Kept apart from Main, so that a later launch forwards its arguments without loading WPF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Run(LaunchInputs launchInputs)
    {
        // MainWindowService reaches the UI thread through Application.Current.
        var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
        using (var services = Composition.CreateServices(launchInputs, AppPaths.DataFolder).BuildServiceProvider())
        {
            // Created here, so that it captures the UI thread's dispatcher.
            services.GetRequiredService<IMainThreadScheduler>();
            services.GetRequiredService<IMainWindowService>().InitializeWindow();
            services.GetRequiredService<ILaunchArgsWatcher>().StartWatching();
            // Runs once the loop below runs, so that CloseApplicationMessage can end it.
            application.Dispatcher.BeginInvoke(new Action(() => _ = RunInitChain(services)));

            // Ends on Quit or on CloseApplicationMessage.
            WinFormsApplication.Run();
        }
        application.Shutdown();
    }

    private static async Task RunInitChain(IServiceProvider services)
    {
        try
        {
            await services.GetRequiredService<IInitChain>().Init(CancellationToken.None);
        }
        catch (Exception e)
        {
            services.GetRequiredService<IExceptionHandler<IInitChain>>().HandleAsError(e);
        }
    }
}
