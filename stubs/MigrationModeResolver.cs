// Stand-in for the migration module's mode resolver: it reads the account's migration state again and,
// when that now calls for another startup chain than the running one, closes this program and, once it
// has exited and stopped listening for later launches, starts it anew.
using System.Diagnostics;
using EvriLix.App.Services.Chains;
using EvriLix.Shared.Contracts.Migration;
using EvriLix.Shared.Data.Messages;
using MediatR;
using Microsoft.Extensions.Logging;
using WinFormsApplication = System.Windows.Forms.Application;

namespace EvriLix.Stubs;

internal class MigrationModeResolver : IMigrationModeResolver
{
    private readonly MigrationStateSource _stateSource;
    private readonly Type _runningChain;
    private readonly IMediator _mediator;
    private readonly ILogger<MigrationModeResolver> _logger;

    public MigrationModeResolver(MigrationStateSource stateSource, Type runningChain, IMediator mediator,
        ILogger<MigrationModeResolver> logger)
    {
        _stateSource = stateSource;
        _runningChain = runningChain;
        _mediator = mediator;
        _logger = logger;
    }

    public async Task<bool> ResolveModeAndRestartIfNeeded(CancellationToken cancellationToken)
    {
        var state = _stateSource.Read();
        if (InitChainSelector.ChainFor(state) == _runningChain)
        {
            _logger.LogInformation("Migration state {State} keeps {Chain}", state, _runningChain.Name);
            return false;
        }

        _logger.LogInformation("Migration state {State} needs another startup chain: restarting", state);
        await _mediator.Publish(new CloseApplicationMessage(), cancellationToken);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Process.Start(WinFormsApplication.ExecutablePath);
        return true;
    }
}
