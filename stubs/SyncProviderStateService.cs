// Stand-in for the Windows sync provider's state: it logs what it was asked.
using EvriLix.Shared.Contracts.V4;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class SyncProviderStateService : ISyncProviderStateService
{
    private readonly ILogger<SyncProviderStateService> _logger;

    public SyncProviderStateService(ILogger<SyncProviderStateService> logger)
    {
        _logger = logger;
    }

    public Task Start()
    {
        _logger.LogInformation("Sync provider state started");
        return Task.CompletedTask;
    }
}
