/*
 * Declares an asynchronous trigger for a reconciliation scan.
 */
namespace EvriLix.FileTreeModule.Contracts;

public interface IReconciliationService
{
    Task TriggerScan();
}
