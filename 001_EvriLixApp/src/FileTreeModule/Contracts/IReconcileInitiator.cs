/*
 * Declares a synchronous Start for reconciling, with nothing to await.
 */
namespace EvriLix.FileTreeModule.Contracts;

public interface IReconcileInitiator
{
    void Start();
}
