/*
 * Declares starting the migration mode background check, with no task returned.
 */
namespace EvriLix.Shared.Contracts.Migration;

public interface IMigrationModeBackgroundChecker
{
    void Start();
}
