/*
 * Runs the normal startup sequence. It first makes a mode check that can end it early, then starts
 * a background migration-mode checker. Only when locker versions validate does it repair the file
 * tree, scan cloud storage, log locker information, load the last synced tree versions, and start
 * jobs, reconciliation and file watchers in that order, publishing a success message at the end.
 * Any exception is wrapped, reported and turned into a failure message. The sync state is changed
 * to MakeAvailableOffline at the start of the valid branch, and a finally block calls it again
 * with false.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using EvriLix.FileTreeModule.Contracts;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.AppSettings;
using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.FileSystem;
using EvriLix.Shared.Contracts.FileTreeManager;
using EvriLix.Shared.Contracts.JobsModule;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Contracts.VaultManager;
using EvriLix.Shared.Core.Extensions.Exceptions;
using EvriLix.Shared.Data;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Exceptions;
using EvriLix.Shared.Data.Messages;

namespace EvriLix.App.Services.Chains;

/// <summary>
/// One of three IInitChain implementations in this document; each runs a different set of startup
/// steps behind the same Init call.
/// </summary>
internal class InitChain : IInitChain
{
    /// <summary>
    /// Each watcher in this array is started at the end of a successful chain; an empty array
    /// starts none.
    /// </summary>
    private readonly IFileSystemChangeWatcher[] _fileWatchers;
    private readonly IMediator _mediator;
    private readonly IJobManager _jobManager;
    private readonly ILockersVersionValidator _lockersVersionValidator;
    private readonly IFileTreeVersionManager _fileTreeVersionManager;
    private readonly ILogger<InitChain> _logger;
    private readonly IExceptionHandler<InitChain> _exceptionHandler;
    private readonly IReconciliationService _reconciliationService;
    private readonly IReconcileInitiator _reconcileInitiator;
    private readonly IFileTreeRepairService _fileTreeRepairService;
    private readonly ILockerInformationLogger _lockerInformationLogger;
    private readonly ICloudStorageCleaner _cloudStorageCleaner;
    private readonly IAppSettingsRepository _appSettingsRepository;
    private readonly IApplicationStateManager _appStateManager;
    private readonly IMigrationModeResolver _migrationModeResolver;
    private readonly IMigrationModeBackgroundChecker _migrationModeBackgroundChecker;

    public InitChain(
        IFileSystemChangeWatcher[] fileWatchers,
        IJobManager jobManager,
        ILockersVersionValidator lockersVersionValidator,
        IFileTreeVersionManager fileTreeVersionManager,
        IReconciliationService reconciliationService,
        IReconcileInitiator reconcileInitiator,
        ILogger<InitChain> logger,
        IExceptionHandler<InitChain> exceptionHandler,
        IMediator mediator,
        IFileTreeRepairService fileTreeRepairService,
        ILockerInformationLogger lockerInformationLogger,
        ICloudStorageCleaner cloudStorageCleaner,
        IAppSettingsRepository appSettingsRepository,
        IApplicationStateManager appStateManager,
        IMigrationModeResolver migrationModeResolver,
        IMigrationModeBackgroundChecker migrationModeBackgroundChecker
    )
    {
        _reconciliationService = reconciliationService;
        _reconcileInitiator = reconcileInitiator;
        _fileWatchers = fileWatchers;
        _jobManager = jobManager;
        _lockersVersionValidator = lockersVersionValidator;
        _fileTreeVersionManager = fileTreeVersionManager;
        _logger = logger;
        _exceptionHandler = exceptionHandler;
        _mediator = mediator;
        _fileTreeRepairService = fileTreeRepairService;
        _lockerInformationLogger = lockerInformationLogger;
        _cloudStorageCleaner = cloudStorageCleaner;
        _appSettingsRepository = appSettingsRepository;
        _appStateManager = appStateManager;
        _migrationModeResolver = migrationModeResolver;
        _migrationModeBackgroundChecker = migrationModeBackgroundChecker;
    }


    public async Task Init(CancellationToken cancellationToken)
    {
        // When the resolver returns true, Init ends here with no background checker, no sync-state
        // change and no finished message.
        if (await _migrationModeResolver.ResolveModeAndRestartIfNeeded(cancellationToken))
        {
            return;
        }

        // Started outside the try block, so the checker keeps running even when the rest of the
        // chain fails.
        _migrationModeBackgroundChecker.Start();

        try
        {
            // When versions are not valid, the whole branch is skipped and no
            // InitChainFinishedMessage is published at all, though the finally block still runs.
            if (await _lockersVersionValidator.AreLockerVersionsValid())
            {
                await _appStateManager.ChangeSyncState(SyncState.MakeAvailableOffline);

                _logger.LogInformation("Checking the file tree for errors");
                await _fileTreeRepairService.RepairFileTree();

                _logger.LogInformation("Scanning cloud storage");
                await _cloudStorageCleaner.Scan();

                _logger.LogInformation("Logging locker information");
                // Receives CancellationToken.None instead of the Init token, so cancelling Init
                // does not reach this call.
                await _lockerInformationLogger.LogInformation(CancellationToken.None);

                _logger.LogInformation("Retrieving cached tree versions");
                await _fileTreeVersionManager.ReadLastSyncedTreeVersions();

                _logger.LogInformation("Starting Jobs pipeline");
                await _jobManager.Start();

                _logger.LogInformation("Running reconciler");
                // Triggers one reconciler scan here; the initiator started next is a separate
                // component, which the log text calls scheduling.
                await _reconciliationService.TriggerScan();

                _logger.LogInformation("Scheduling reconciliation");
                _reconcileInitiator.Start();

                _logger.LogInformation("Starting File Watchers");
                foreach (IFileSystemChangeWatcher fileWatcher in _fileWatchers)
                {
                    fileWatcher.StartWatchingRoot();
                }

                // If this Publish throws, control falls into the catch, which then publishes a
                // failure message as well.
                await _mediator.Publish(new InitChainFinishedMessage()
                {
                    IsSuccessful = true
                }, cancellationToken);
            }
        }
        catch (Exception e)
        {
            // The caught exception is kept as the inner exception of an InitChainFailureException
            // built with an empty stack trace.
            Exception ex = ExceptionHelper.CreateWithEmptyStackTrace<InitChainFailureException>("Init chain failed", e);
            _exceptionHandler.HandleAsError(ex);

            // If this Publish throws, the exception leaves Init after the finally block has run.
            await _mediator.Publish(new InitChainFinishedMessage()
            {
                IsSuccessful = false
            }, cancellationToken);
        }
        finally
        {
            // Runs on every path past the early return, including invalid versions, where the
            // first ChangeSyncState call never happened.
            await _appStateManager.ChangeSyncState(SyncState.MakeAvailableOffline, false);
        }
    }
}
