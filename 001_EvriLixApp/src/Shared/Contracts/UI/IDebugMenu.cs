/*
 * Declares showing the debug menu; the call returns nothing.
 */
namespace EvriLix.Shared.Contracts.UI;

public interface IDebugMenu
{
    void Show();
}
