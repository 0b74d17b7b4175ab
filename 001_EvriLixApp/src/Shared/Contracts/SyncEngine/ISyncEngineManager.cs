/*
 * Declares starting the sync engine as an awaitable operation.
 */
namespace EvriLix.Shared.Contracts.SyncEngine;

public interface ISyncEngineManager
{
    Task Start();
}
