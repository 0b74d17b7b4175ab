/*
 * Declares starting the sync provider state service as an awaitable operation.
 */
namespace EvriLix.Shared.Contracts.V4;

public interface ISyncProviderStateService
{
    Task Start();
}
