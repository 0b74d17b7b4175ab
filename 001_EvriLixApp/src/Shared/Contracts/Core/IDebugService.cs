/*
 * Declares an asynchronous step run when debugging is unlocked.
 */
namespace EvriLix.Shared.Contracts.Core;

public interface IDebugService
{
    Task OnUnlock();
}
