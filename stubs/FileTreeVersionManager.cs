// Stand-in for the file tree module's store of synced tree versions: it logs what it was asked.
using EvriLix.FileTreeModule.Contracts;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class FileTreeVersionManager : IFileTreeVersionManager
{
    private readonly ILogger<FileTreeVersionManager> _logger;

    public FileTreeVersionManager(ILogger<FileTreeVersionManager> logger)
    {
        _logger = logger;
    }

    public Task ReadLastSyncedTreeVersions()
    {
        _logger.LogInformation("Last synced tree versions read");
        return Task.CompletedTask;
    }
}
