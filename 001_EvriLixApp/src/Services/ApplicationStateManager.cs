using EvriLix.Shared.Contracts.ApplicationState;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages.ApplicationState;
using MediatR;
using Microsoft.Extensions.Logging;

namespace EvriLix.App.Services;

/// <summary>
/// Keeps the app state, which no chain has set at first, and the sync states that are on.
/// </summary>
internal class ApplicationStateManager : IApplicationStateManager
{
    private readonly IMediator _mediator;
    private readonly ILogger<ApplicationStateManager> _logger;
    private readonly HashSet<SyncState> _activeSyncStates = [];
    private AppState? _state;

    public ApplicationStateManager(IMediator mediator, ILogger<ApplicationStateManager> logger)
    {
        _mediator = mediator;
        _logger = logger;
    }

    public Task ChangeSyncState(SyncState syncState, bool active = true)
    {
        if (active)
        {
            _activeSyncStates.Add(syncState);
        }
        else
        {
            _activeSyncStates.Remove(syncState);
        }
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
