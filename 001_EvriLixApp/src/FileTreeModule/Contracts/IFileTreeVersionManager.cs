/*
 * Declares an asynchronous read of the last synced tree versions.
 */
namespace EvriLix.FileTreeModule.Contracts;

public interface IFileTreeVersionManager
{
    Task ReadLastSyncedTreeVersions();
}
