/*
 * Builds the three startup chains over shared substitutes: InitChain for local storage,
 * InitChainForMigration, and InitChainV4 for cloud sync. It pins down how each chain reacts to a
 * restart by the mode resolver, to invalid locker versions and to a failing step. Substitutes that
 * the tests inspect are fields, so the same instances go to every chain; the rest are made fresh
 * inline. The chains treat a failing step differently: InitChain wraps the fault for its handler,
 * InitChainV4 hands it on unchanged, and InitChainForMigration lets it escape Init.
 */
using EvriLix.App.Services.Chains;
using EvriLix.FileTreeModule.Contracts;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.AppSettings;
using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Contracts.Authentication;
using EvriLix.Shared.Contracts.Core;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.FileSystem;
using EvriLix.Shared.Contracts.FileTreeManager;
using EvriLix.Shared.Contracts.JobsModule;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Contracts.SyncEngine;
using EvriLix.Shared.Contracts.V4;
using EvriLix.Shared.Contracts.VaultManager;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Exceptions;
using EvriLix.Shared.Data.Messages;
using MediatR;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using NSubstitute.ExceptionExtensions;
using Xunit;

namespace EvriLix.Tests.App;

/// <summary>
/// The rules the three startup chains rest on, over substitutes.
/// </summary>
public class StartupChainRulesTests
{
    private readonly IMigrationModeResolver _resolver = Substitute.For<IMigrationModeResolver>();
    private readonly IApplicationStateManager _appState = Substitute.For<IApplicationStateManager>();
    private readonly IMediator _mediator = Substitute.For<IMediator>();
    private readonly IFileSystemChangeWatcher _watcher = Substitute.For<IFileSystemChangeWatcher>();
    private readonly ILockersVersionValidator _versions = Substitute.For<ILockersVersionValidator>();
    private readonly IFileTreeRepairService _repair = Substitute.For<IFileTreeRepairService>();
    private readonly IJobManager _jobs = Substitute.For<IJobManager>();
    private readonly IMigrationService _migration = Substitute.For<IMigrationService>();
    private readonly IFileTreeManager _fileTree = Substitute.For<IFileTreeManager>();
    private readonly IDebugService _debug = Substitute.For<IDebugService>();
    private readonly ISyncEngineManager _syncEngine = Substitute.For<ISyncEngineManager>();
    private readonly IExceptionHandler<InitChain> _initChainErrors = Substitute.For<IExceptionHandler<InitChain>>();
    private readonly IExceptionHandler<InitChainV4> _v4Errors = Substitute.For<IExceptionHandler<InitChainV4>>();
    /// <summary>
    /// Every inspected substitute except the resolver and the two exception handlers, so that one
    /// check can prove nothing else was touched.
    /// </summary>
    private readonly object[] _everyOtherService;

    public StartupChainRulesTests()
    {
        // Versions are valid by default, so the local-storage chain gets past its version check
        // unless a test overrides this.
        _versions.AreLockerVersionsValid().Returns(true);
        _everyOtherService = [_appState, _mediator, _watcher, _versions, _repair, _jobs, _migration, _fileTree, _debug, _syncEngine];
    }

    private InitChain LocalStorageChain() => new(
        [_watcher], _jobs, _versions, Substitute.For<IFileTreeVersionManager>(), Substitute.For<IReconciliationService>(),
        Substitute.For<IReconcileInitiator>(), NullLogger<InitChain>.Instance, _initChainErrors, _mediator, _repair,
        Substitute.For<ILockerInformationLogger>(), Substitute.For<ICloudStorageCleaner>(),
        Substitute.For<IAppSettingsRepository>(), _appState, _resolver, Substitute.For<IMigrationModeBackgroundChecker>());

    private InitChainForMigration MigrationChain() => new(
        _appState, _migration, _resolver, [_watcher], _fileTree, NullLogger<InitChainForMigration>.Instance);

    private InitChainV4 CloudSyncChain() => new(
        _appState, Substitute.For<IRalveRiaSessionManager>(), _mediator, _v4Errors, NullLogger<InitChainV4>.Instance,
        Substitute.For<ISyncProviderStateService>(), Substitute.For<ICurrentUserManager>(), _syncEngine,
        Substitute.For<ISpecialDirsHandler>(), _debug, _resolver, Substitute.For<IMigrationRetryService>());

    [Fact]
    public async Task ResolverThatRestartedTheProgramStopsEachChainFirst()
    {
        // The resolver reports a restart whatever token it is given.
        _resolver.ResolveModeAndRestartIfNeeded(default).ReturnsForAnyArgs(true);

        // All three chains share the same substitutes, so a single empty check after the loop
        // covers each of them.
        foreach (IInitChain chain in new IInitChain[] { LocalStorageChain(), MigrationChain(), CloudSyncChain() })
        {
            await chain.Init(CancellationToken.None);
        }

        // Not even the state manager or the mediator was called, so each chain consults the
        // resolver before any other step.
        Assert.All(_everyOtherService, service => Assert.Empty(service.ReceivedCalls()));
    }

    [Fact]
    public async Task LocalStorageWithInvalidLockerVersionsRunsNoStepYetTurnsOfflineOff()
    {
        _versions.AreLockerVersionsValid().Returns(false);

        await LocalStorageChain().Init(CancellationToken.None);

        // No step runs and no message is published, yet ChangeSyncState is called once with
        // MakeAvailableOffline and false, and never with true.
        await _repair.DidNotReceive().RepairFileTree();
        await _jobs.DidNotReceive().Start();
        _watcher.DidNotReceive().StartWatchingRoot();
        Assert.Empty(_mediator.ReceivedCalls());
        await _appState.DidNotReceive().ChangeSyncState(SyncState.MakeAvailableOffline, true);
        await _appState.Received(1).ChangeSyncState(SyncState.MakeAvailableOffline, false);
    }

    [Fact]
    public async Task LocalStorageReportsAFailingStepWrappedAndTurnsOfflineOff()
    {
        var fault = new IOException("disk gone");
        // Starting the jobs pipeline fails.
        _jobs.Start().ThrowsAsync(fault);

        await LocalStorageChain().Init(CancellationToken.None);

        // The handler gets an InitChainFailureException that wraps the fault; its null StackTrace
        // shows that the wrapper was handed over without being thrown.
        _initChainErrors.Received(1).HandleAsError(Arg.Is<InitChainFailureException>(e => e.InnerException == fault && e.StackTrace == null));
        _watcher.DidNotReceive().StartWatchingRoot();
        // Exactly one finish message reports failure, and none reports success.
        await _mediator.Received(1).Publish(Arg.Is<InitChainFinishedMessage>(m => !m.IsSuccessful), Arg.Any<CancellationToken>());
        await _mediator.DidNotReceive().Publish(Arg.Is<InitChainFinishedMessage>(m => m.IsSuccessful), Arg.Any<CancellationToken>());
        // Offline availability is still turned off after the failure.
        await _appState.Received(1).ChangeSyncState(SyncState.MakeAvailableOffline, false);
    }

    [Fact]
    public async Task CloudSyncHandsTheFaultOnAsItIsAndReportsFailure()
    {
        var fault = new InvalidOperationException("engine refused");
        _syncEngine.Start().ThrowsAsync(fault);

        await CloudSyncChain().Init(CancellationToken.None);

        // The handler receives the original fault instance, not a wrapper.
        _v4Errors.Received(1).HandleAsError(fault);
        await _mediator.Received(1).Publish(Arg.Is<InitChainFinishedMessage>(m => !m.IsSuccessful), Arg.Any<CancellationToken>());
        await _mediator.DidNotReceive().Publish(Arg.Is<InitChainFinishedMessage>(m => m.IsSuccessful), Arg.Any<CancellationToken>());
    }

    [Fact]
    public async Task MigrationLetsTheFaultThroughAndPublishesNothing()
    {
        var fault = new InvalidOperationException("tree unreadable");
        _fileTree.LoadTree().ThrowsAsync(fault);

        // The fault escapes Init as the very same instance, so no handler caught it.
        var thrown = await Assert.ThrowsAsync<InvalidOperationException>(() => MigrationChain().Init(CancellationToken.None));

        Assert.Same(fault, thrown);
        // After the failed tree load, the watcher is not started, migration does not begin and the
        // mediator receives nothing.
        _watcher.DidNotReceive().StartWatchingRoot();
        await _migration.DidNotReceiveWithAnyArgs().StartMigration(default);
        Assert.Empty(_mediator.ReceivedCalls());
    }
}
