// Stand-in for the file tree module's tree loader: it logs what it was asked.
using EvriLix.Shared.Contracts.FileTreeManager;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class FileTreeManager : IFileTreeManager
{
    private readonly ILogger<FileTreeManager> _logger;

    public FileTreeManager(ILogger<FileTreeManager> logger)
    {
        _logger = logger;
    }

    public Task LoadTree()
    {
        _logger.LogInformation("File tree loaded");
        return Task.CompletedTask;
    }
}
