/*
 * Declares starting migration as a cancellable asynchronous operation.
 */
namespace EvriLix.Shared.Contracts.Migration;

public interface IMigrationService
{
    Task StartMigration(CancellationToken cancellationToken);
}
