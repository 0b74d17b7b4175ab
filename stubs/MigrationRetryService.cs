// Stand-in for the migration module's retry of a failed migration: it logs what it was asked.
using EvriLix.Shared.Contracts.Migration;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class MigrationRetryService : IMigrationRetryService
{
    private readonly ILogger<MigrationRetryService> _logger;

    public MigrationRetryService(ILogger<MigrationRetryService> logger)
    {
        _logger = logger;
    }

    public Task TryRunIfNeeded(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Migration retry checked");
        return Task.CompletedTask;
    }
}
