// Stand-in for the migration module's move of local files to the cloud: it logs what it was asked.
using EvriLix.Shared.Contracts.Migration;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class MigrationService : IMigrationService
{
    private readonly ILogger<MigrationService> _logger;

    public MigrationService(ILogger<MigrationService> logger)
    {
        _logger = logger;
    }

    public Task StartMigration(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Migration started");
        return Task.CompletedTask;
    }
}
