using EvriLix.Shared.Data.Enums;

namespace EvriLix.Shared.Contracts.ApplicationState;

public interface IApplicationStateManager
{
    /// <summary>
    /// Turns one sync state on, or off when active is false.
    /// </summary>
    Task ChangeSyncState(SyncState syncState, bool active = true);

    Task ChangeStateWhenAll(AppState state);
}
