// Stand-in for the native core's session with the cloud: it logs what it was asked.
using EvriLix.Shared.Contracts.V4;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class RalveRiaSessionManager : IRalveRiaSessionManager
{
    private readonly ILogger<RalveRiaSessionManager> _logger;

    public RalveRiaSessionManager(ILogger<RalveRiaSessionManager> logger)
    {
        _logger = logger;
    }

    public void StartObservingRemote()
    {
        _logger.LogInformation("Observing remote changes");
    }
}
