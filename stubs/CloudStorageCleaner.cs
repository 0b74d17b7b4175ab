// Stand-in for the native core's scan of the cloud storage: it logs what it was asked.
using EvriLix.Shared.Contracts.VaultManager;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class CloudStorageCleaner : ICloudStorageCleaner
{
    private readonly ILogger<CloudStorageCleaner> _logger;

    public CloudStorageCleaner(ILogger<CloudStorageCleaner> logger)
    {
        _logger = logger;
    }

    public Task Scan()
    {
        _logger.LogInformation("Cloud storage scanned");
        return Task.CompletedTask;
    }
}
