// Stand-in for the native sync engine: it logs what it was asked.
using EvriLix.Shared.Contracts.SyncEngine;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class SyncEngineManager : ISyncEngineManager
{
    private readonly ILogger<SyncEngineManager> _logger;

    public SyncEngineManager(ILogger<SyncEngineManager> logger)
    {
        _logger = logger;
    }

    public Task Start()
    {
        _logger.LogInformation("Sync engine started");
        return Task.CompletedTask;
    }
}
