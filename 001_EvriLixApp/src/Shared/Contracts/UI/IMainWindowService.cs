/*
 * Program calls InitializeWindow once at start; ShowWindow shows the window.
 */
namespace EvriLix.Shared.Contracts.UI;

public interface IMainWindowService
{
    void InitializeWindow();
    void ShowWindow();
}
