/*
 * Declares cancellable asynchronous logging of locker information.
 */
namespace EvriLix.Shared.Contracts.VaultManager;

public interface ILockerInformationLogger
{
    Task LogInformation(CancellationToken cancellationToken);
}
