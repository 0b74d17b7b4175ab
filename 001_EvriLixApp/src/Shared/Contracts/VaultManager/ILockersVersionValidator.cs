/*
 * Checks locker versions asynchronously, answering true when they are valid.
 */
namespace EvriLix.Shared.Contracts.VaultManager;

public interface ILockersVersionValidator
{
    Task<bool> AreLockerVersionsValid();
}
