using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages.ApplicationState;
using MediatR;
using Microsoft.Extensions.Logging;

namespace EvriLix.App.Services;

/// <summary>
/// Keeps the app state, which no chain has set at first, and logs the sync states turned on and off.
/// </summary>
internal class ApplicationStateManager : IApplicationStateManager
{
    private readonly IMediator _mediator;
    private readonly ILogger<ApplicationStateManager> _logger;
    private AppState? _state;

    public ApplicationStateManager(IMediator mediator, ILogger<ApplicationStateManager> logger)
    {
        _mediator = mediator;
        _logger = logger;
    }

    public Task ChangeSyncState(SyncState syncState, bool active = true)
    {
        _logger.LogInformation("Sync state {SyncState} turned {OnOff}", syncState, active ? "on" : "off");
        return Task.CompletedTask;
    }

    /// <summary>
    /// Publishes ApplicationStateChanged only when the state changes.
    /// </summary>
    public async Task ChangeStateWhenAll(AppState state)
    {
        if (_state == state)
        {
            return;
        }
        _state = state;
        _logger.LogInformation("App state is now {AppState}", state);
        await _mediator.Publish(new ApplicationStateChanged { NewState = state });
    }
}
