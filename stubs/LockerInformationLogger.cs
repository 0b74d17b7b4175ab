// Stand-in for the native core's report on the lockers: it logs what it was asked.
using EvriLix.Shared.Contracts.VaultManager;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class LockerInformationLogger : ILockerInformationLogger
{
    private readonly ILogger<LockerInformationLogger> _logger;

    public LockerInformationLogger(ILogger<LockerInformationLogger> logger)
    {
        _logger = logger;
    }

    public Task LogInformation(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Locker information logged");
        return Task.CompletedTask;
    }
}
