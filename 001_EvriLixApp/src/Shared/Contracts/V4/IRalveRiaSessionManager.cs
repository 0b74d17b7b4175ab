/*
 * Declares StartObservingRemote, a synchronous start with no result.
 */
namespace EvriLix.Shared.Contracts.V4;

public interface IRalveRiaSessionManager
{
    void StartObservingRemote();
}
