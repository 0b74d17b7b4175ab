/*
 * Builds the dependency injection registrations and returns them unbuilt, so the caller creates
 * the provider. The services are registered as singletons, so each provider holds one instance per
 * contract. The account's migration state is read from the data folder once, here. That state
 * picks which startup chain type IInitChain resolves to, and the same type goes to the migration
 * mode resolver. One MainWindowService is made by a factory and then handed out again, by cast, as
 * the MediatR handler for five window messages, so each of those messages reaches that one object.
 * One SyncRootFiles object, made before any service resolves, serves two contracts.
 */
using EvriLix.App.Contracts;
using EvriLix.App.Models;
using EvriLix.App.Services;
using EvriLix.App.Services.Chains;
using EvriLix.App.Services.LaunchArguments;
using EvriLix.FileTreeModule.Contracts;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.Analytics;
using EvriLix.Shared.Contracts.AppSettings;
using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Contracts.Authentication;
using EvriLix.Shared.Contracts.CloudFilter;
using EvriLix.Shared.Contracts.Core;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.FileSystem;
using EvriLix.Shared.Contracts.FileTreeManager;
using EvriLix.Shared.Contracts.JobsModule;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Contracts.Reactive;
using EvriLix.Shared.Contracts.Sharing;
using EvriLix.Shared.Contracts.SyncEngine;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Contracts.V4;
using EvriLix.Shared.Contracts.VaultManager;
using EvriLix.Shared.Contracts.Wrappers.IO;
using EvriLix.Shared.Data.Messages;
using EvriLix.Shared.Data.Messages.ApplicationState;
using EvriLix.Shared.Data.Messages.Authentication;
using EvriLix.Stubs;
using EvriLix.UI.Dialogs.ViewModels;
using EvriLix.UI.MainScreen.Views;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace EvriLix.App;

/// <summary>
/// The program's services; the start and the tests build them from here.
/// </summary>
internal static class Composition
{
    /// <summary>
    /// dataFolder is read at once for the migration state and is also given to SyncRootFiles, while
    /// launchInputs is registered as the very instance passed in.
    /// </summary>
    public static IServiceCollection CreateServices(LaunchInputs launchInputs, string dataFolder)
    {
        var services = new ServiceCollection();
        // Console is the only log provider added, so every ILogger<T> the services take writes
        // there.
        services.AddLogging(logging => logging.AddConsole());
        // No assembly scan: scanning an assembly that holds WPF classes throws under Mono.
        services.AddSingleton<IMediator>(provider => new Mediator(provider));
        // Open generic: asking for IExceptionHandler<IInitChain> gives
        // ExceptionHandler<IInitChain>, which logs under the IInitChain category.
        services.AddSingleton(typeof(IExceptionHandler<>), typeof(ExceptionHandler<>));
        services.AddSingleton(launchInputs);

        // The chain for the account's migration state; the resolver checks it again when the chain runs.
        var migrationStateSource = new MigrationStateSource(dataFolder);
        // Example: Qualified picks InitChainForMigration, Migrated or RetryNeeded pick
        // InitChainV4, and every other state picks InitChain.
        var initChain = InitChainSelector.ChainFor(migrationStateSource.Read());
        // This is a Type, not an instance: the container builds the chosen chain on first resolve
        // and fills its constructor from these registrations.
        services.AddSingleton(typeof(IInitChain), initChain);
        // The resolver is built by hand because the state source and chain type are locals the
        // container cannot supply.
        services.AddSingleton<IMigrationModeResolver>(provider => new MigrationModeResolver(
            migrationStateSource, initChain, provider.GetRequiredService<IMediator>(),
            provider.GetRequiredService<ILogger<MigrationModeResolver>>()));

        services.AddSingleton<IApplicationStateManager, ApplicationStateManager>();
        services.AddSingleton<ILaunchFlags, LaunchFlags>();
        services.AddSingleton<ILaunchArgsWatcher, LaunchArgsWatcher>();
        services.AddSingleton<IPathHashConverter, PathHashConverter>();
        services.AddSingleton<IMainThreadScheduler, MainThreadScheduler>();

        // One MainWindowService serves the window and its notifications. The window is made in the
        // factory, so that building the services loads no WPF type.
        services.AddSingleton<LogOutConfirmationDialogViewModel>();
        // The window is made when this service is first resolved, and ActivatorUtilities fills
        // MainWindowService's other parameters from the container.
        services.AddSingleton<IMainWindowService>(provider =>
            ActivatorUtilities.CreateInstance<MainWindowService>(provider, new MainWindow()));
        AddWindowHandler<CloseApplicationMessage>(services);
        AddWindowHandler<ShowMainWindowMessage>(services);
        AddWindowHandler<ShowLogoutConfirmationDialog>(services);
        AddWindowHandler<ApplicationStateChanged>(services);
        AddWindowHandler<LogoutChainStartedMessage>(services);

        services.AddSingleton<IFileSystemChangeWatcher, FileSystemChangeWatcher>();
        // Also exposes every registered watcher as an array, which here is one element long.
        services.AddSingleton(provider => provider.GetServices<IFileSystemChangeWatcher>().ToArray());

        services.AddSingleton<IJobManager, JobManager>();
        services.AddSingleton<ILockersVersionValidator, LockersVersionValidator>();
        services.AddSingleton<ILockerInformationLogger, LockerInformationLogger>();
        services.AddSingleton<ICloudStorageCleaner, CloudStorageCleaner>();
        services.AddSingleton<IFileTreeVersionManager, FileTreeVersionManager>();
        services.AddSingleton<IFileTreeRepairService, FileTreeRepairService>();
        services.AddSingleton<IReconciliationService, ReconciliationService>();
        services.AddSingleton<IReconcileInitiator, ReconcileInitiator>();
        services.AddSingleton<IAppSettingsRepository, AppSettingsRepository>();
        services.AddSingleton<IFileTreeManager, FileTreeManager>();
        services.AddSingleton<IMigrationModeBackgroundChecker, MigrationModeBackgroundChecker>();
        services.AddSingleton<IMigrationService, MigrationService>();
        services.AddSingleton<IMigrationRetryService, MigrationRetryService>();
        services.AddSingleton<IRalveRiaSessionManager, RalveRiaSessionManager>();
        services.AddSingleton<ISyncProviderStateService, SyncProviderStateService>();
        services.AddSingleton<ICurrentUserManager, CurrentUserManager>();
        services.AddSingleton<ISyncEngineManager, SyncEngineManager>();
        services.AddSingleton<ISpecialDirsHandler, SpecialDirsHandler>();
        services.AddSingleton<IDebugService, DebugService>();
        services.AddSingleton<IAnalyticsService, AnalyticsService>();
        services.AddSingleton<IDebugMenu, DebugMenu>();
        services.AddSingleton<ISignInService, SignInService>();
        services.AddSingleton<ISharingModalsManager, SharingModalsManager>();
        services.AddSingleton<IDeepLinkHandler, DeepLinkHandler>();

        // Made now rather than by the container, so both contracts below get this same object.
        var syncRootFiles = new SyncRootFiles(dataFolder);
        services.AddSingleton<ISyncRootPathProvider>(syncRootFiles);
        services.AddSingleton<IFileOperationWrapper>(syncRootFiles);
        return services;
    }

    /// <summary>
    /// Resolving throws InvalidCastException unless MainWindowService implements the handler for
    /// TNotification, so a new message needs both that implementation and a line here.
    /// </summary>
    private static void AddWindowHandler<TNotification>(IServiceCollection services) where TNotification : INotification
    {
        services.AddSingleton(provider =>
            (INotificationHandler<TNotification>)provider.GetRequiredService<IMainWindowService>());
    }
}
