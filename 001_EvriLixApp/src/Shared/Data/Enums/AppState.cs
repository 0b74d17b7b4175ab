/*
 * The app's modes; ApplicationStateManager publishes only when the mode changes.
 */
namespace EvriLix.Shared.Data.Enums;

public enum AppState
{
    NormalMode,
    LocalMigrationMode,
}
