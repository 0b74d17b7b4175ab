/*
 * Declares an asynchronous scan of the cloud storage.
 */
namespace EvriLix.Shared.Contracts.VaultManager;

public interface ICloudStorageCleaner
{
    Task Scan();
}
