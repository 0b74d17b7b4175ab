/*
 * Declares starting a watch on the sync root for changes.
 */
namespace EvriLix.Shared.Contracts.FileSystem;

public interface IFileSystemChangeWatcher
{
    void StartWatchingRoot();
}
