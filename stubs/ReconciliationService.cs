// Stand-in for the file tree module's reconciler: it logs what it was asked.
using EvriLix.FileTreeModule.Contracts;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class ReconciliationService : IReconciliationService
{
    private readonly ILogger<ReconciliationService> _logger;

    public ReconciliationService(ILogger<ReconciliationService> logger)
    {
        _logger = logger;
    }

    public Task TriggerScan()
    {
        _logger.LogInformation("Reconciliation scan done");
        return Task.CompletedTask;
    }
}
