// Stand-in for the native core's debug tools: it logs what it was asked.
using EvriLix.Shared.Contracts.Core;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class DebugService : IDebugService
{
    private readonly ILogger<DebugService> _logger;

    public DebugService(ILogger<DebugService> logger)
    {
        _logger = logger;
    }

    public Task OnUnlock()
    {
        _logger.LogInformation("Debug service unlocked");
        return Task.CompletedTask;
    }
}
