/*
 * Declares one asynchronous initialization of the special directories handler.
 */
namespace EvriLix.Shared.Contracts.Core;

public interface ISpecialDirsHandler
{
    Task Initialize();
}
