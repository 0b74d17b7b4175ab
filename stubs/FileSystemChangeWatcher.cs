// Stand-in for the Windows watcher of the sync root: it logs what it was asked.
using EvriLix.Shared.Contracts.FileSystem;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class FileSystemChangeWatcher : IFileSystemChangeWatcher
{
    private readonly ILogger<FileSystemChangeWatcher> _logger;

    public FileSystemChangeWatcher(ILogger<FileSystemChangeWatcher> logger)
    {
        _logger = logger;
    }

    public void StartWatchingRoot()
    {
        _logger.LogInformation("Watching the sync root");
    }
}
