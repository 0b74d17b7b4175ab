// Stand-in for the file tree module's repair: it logs what it was asked.
using EvriLix.FileTreeModule.Contracts;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class FileTreeRepairService : IFileTreeRepairService
{
    private readonly ILogger<FileTreeRepairService> _logger;

    public FileTreeRepairService(ILogger<FileTreeRepairService> logger)
    {
        _logger = logger;
    }

    public Task RepairFileTree()
    {
        _logger.LogInformation("File tree repaired");
        return Task.CompletedTask;
    }
}
