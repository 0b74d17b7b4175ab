// Stand-in for the migration module's background check of the mode: it logs what it was asked.
using EvriLix.Shared.Contracts.Migration;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class MigrationModeBackgroundChecker : IMigrationModeBackgroundChecker
{
    private readonly ILogger<MigrationModeBackgroundChecker> _logger;

    public MigrationModeBackgroundChecker(ILogger<MigrationModeBackgroundChecker> logger)
    {
        _logger = logger;
    }

    public void Start()
    {
        _logger.LogInformation("Migration mode background check started");
    }
}
