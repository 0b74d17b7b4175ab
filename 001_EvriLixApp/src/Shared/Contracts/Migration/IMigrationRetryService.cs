/*
 * Declares a cancellable migration retry that runs only when needed.
 */
namespace EvriLix.Shared.Contracts.Migration;

public interface IMigrationRetryService
{
    Task TryRunIfNeeded(CancellationToken cancellationToken);
}
