/*
 * Runs the V4 startup sequence. After the shared mode-resolution early exit, it runs debug unlock
 * handling and any needed migration retry, then switches the app state to NormalMode. It then
 * starts remote observation, refreshes the user subscription, and starts the sync provider state,
 * special directories and sync engine in that order. Success publishes InitChainFinishedMessage
 * with IsSuccessful true; any exception from these steps goes unwrapped to the exception handler,
 * followed by a failure message. Unlike InitChain, it has no locker-version gate, no finally block
 * and no background migration checker.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Contracts.Authentication;
using EvriLix.Shared.Contracts.Core;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.FileSystem;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Contracts.SyncEngine;
using EvriLix.Shared.Contracts.V4;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages;

namespace EvriLix.App.Services.Chains;

internal class InitChainV4 : IInitChain
{
    private readonly IMediator _mediator;
    private readonly ILogger<InitChainV4> _logger;
    private readonly IExceptionHandler<InitChainV4> _exceptionHandler;
    private readonly IApplicationStateManager _applicationStateManager;
    private readonly IRalveRiaSessionManager _ralveRiaSessionManager;
    private readonly ISyncProviderStateService _syncProviderStateService;
    private readonly ICurrentUserManager _currentUserManager;
    private readonly ISyncEngineManager _syncEngineManager;
    private readonly ISpecialDirsHandler _specialDirsHandler;
    private readonly IDebugService _debugService;
    private readonly IMigrationModeResolver _migrationModeResolver;
    private readonly IMigrationRetryService _migrationRetryService;

    public InitChainV4(
        IApplicationStateManager applicationStateManager,
        IRalveRiaSessionManager ralveRiaSessionManager,
        IMediator mediator,
        IExceptionHandler<InitChainV4> exceptionHandler,
        ILogger<InitChainV4> logger,
        ISyncProviderStateService syncProviderStateService,
        ICurrentUserManager currentUserManager,
        ISyncEngineManager syncEngineManager,
        ISpecialDirsHandler specialDirsHandler,
        IDebugService debugService,
        IMigrationModeResolver migrationModeResolver,
        IMigrationRetryService migrationRetryService)
    {
        _applicationStateManager = applicationStateManager;
        _ralveRiaSessionManager = ralveRiaSessionManager;
        _mediator = mediator;
        _exceptionHandler = exceptionHandler;
        _logger = logger;
        _syncProviderStateService = syncProviderStateService;
        _currentUserManager = currentUserManager;
        _syncEngineManager = syncEngineManager;
        _specialDirsHandler = specialDirsHandler;
        _debugService = debugService;
        _migrationModeResolver = migrationModeResolver;
        _migrationRetryService = migrationRetryService;
    }

    public async Task Init(CancellationToken cancellationToken)
    {
        if (await _migrationModeResolver.ResolveModeAndRestartIfNeeded(cancellationToken))
        {
            // A true result ends Init without running any step or publishing a finished message.
            return;
        }

        try
        {
            await _debugService.OnUnlock();

            // Awaited before the switch to NormalMode, so that switch happens only after the retry
            // call has completed; if it throws, the catch runs instead.
            await _migrationRetryService.TryRunIfNeeded(cancellationToken);

            await _applicationStateManager.ChangeStateWhenAll(AppState.NormalMode);

            _logger.LogInformation("Starting observing remote in RalveRia");
            // A synchronous call, not awaited; the chain moves on as soon as it returns.
            _ralveRiaSessionManager.StartObservingRemote();

            _logger.LogInformation("Updating user subscription information");
            await _currentUserManager.RefreshUserSubscription(false, cancellationToken);

            _logger.LogInformation("Starting sync provider state");
            await _syncProviderStateService.Start();

            _logger.LogInformation("Setting up special directories");
            await _specialDirsHandler.Initialize();

            _logger.LogInformation("Starting sync engine");
            await _syncEngineManager.Start();

            _logger.LogInformation("Init chain finished");
            // A throw from this Publish falls into the catch, which then publishes a failure
            // message too.
            await _mediator.Publish(new InitChainFinishedMessage()
            {
                IsSuccessful = true
            }, cancellationToken);
        }
        catch (Exception e)
        {
            // The exception reaches the handler as it is, whereas InitChain wraps it in an
            // InitChainFailureException first.
            _exceptionHandler.HandleAsError(e);
            // If this Publish itself throws, the exception leaves Init, since nothing else catches
            // it.
            await _mediator.Publish(new InitChainFinishedMessage()
            {
                IsSuccessful = false
            }, cancellationToken);
        }
    }
}
