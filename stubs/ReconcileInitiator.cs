// Stand-in for the file tree module's scheduled reconciliation: it logs what it was asked.
using EvriLix.FileTreeModule.Contracts;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class ReconcileInitiator : IReconcileInitiator
{
    private readonly ILogger<ReconcileInitiator> _logger;

    public ReconcileInitiator(ILogger<ReconcileInitiator> logger)
    {
        _logger = logger;
    }

    public void Start()
    {
        _logger.LogInformation("Scheduled reconciliation started");
    }
}
