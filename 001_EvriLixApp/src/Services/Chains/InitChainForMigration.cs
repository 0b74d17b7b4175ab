/*
 * Starts the app in local migration mode. After the same mode-resolution early exit as the other
 * chains, it switches the app state to LocalMigrationMode, loads the file tree, starts every file
 * watcher and then hands off to the migration service. There is no try/catch, so any exception
 * propagates to the caller and no InitChainFinishedMessage is published.
 */
using Microsoft.Extensions.Logging;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Contracts.FileSystem;
using EvriLix.Shared.Contracts.FileTreeManager;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Data.Enums;

namespace EvriLix.App.Services.Chains;

public class InitChainForMigration : IInitChain
{
    private readonly IApplicationStateManager _appStateManager;
    private readonly IMigrationService _migrationService;
    private readonly IMigrationModeResolver _migrationModeResolver;
    private readonly IFileSystemChangeWatcher[] _fileWatchers;
    private readonly IFileTreeManager _fileTreeManager;
    private readonly ILogger<InitChainForMigration> _logger;

    public InitChainForMigration(
        IApplicationStateManager appStateManager,
        IMigrationService migrationService,
        IMigrationModeResolver migrationModeResolver,
        IFileSystemChangeWatcher[] fileWatchers,
        IFileTreeManager fileTreeManager,
        ILogger<InitChainForMigration> logger)
    {
        _appStateManager = appStateManager;
        _migrationService = migrationService;
        _migrationModeResolver = migrationModeResolver;
        _fileWatchers = fileWatchers;
        _fileTreeManager = fileTreeManager;
        _logger = logger;
    }

    public async Task Init(CancellationToken cancellationToken)
    {
        if (await _migrationModeResolver.ResolveModeAndRestartIfNeeded(cancellationToken))
        {
            return;
        }

        // The state change is awaited to completion before the tree is loaded and any watcher
        // starts.
        await _appStateManager.ChangeStateWhenAll(AppState.LocalMigrationMode);
        await _fileTreeManager.LoadTree();

        _logger.LogInformation("Starting File Watchers");
        foreach (IFileSystemChangeWatcher fileWatcher in _fileWatchers)
        {
            fileWatcher.StartWatchingRoot();
        }

        // Called last, once all watchers are running; the Init token is passed through to it.
        await _migrationService.StartMigration(cancellationToken);
    }
}
