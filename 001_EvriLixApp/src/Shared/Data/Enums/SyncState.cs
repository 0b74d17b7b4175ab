/*
 * Sync states that ChangeSyncState turns on or off; one defined.
 */
namespace EvriLix.Shared.Data.Enums;

public enum SyncState
{
    MakeAvailableOffline,
}
