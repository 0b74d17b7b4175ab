/*
 * Holds one logout choice: Initialize sets the question and the device scope, and LogOut later
 * hands that scope to the sign-in service.
 */
using EvriLix.Shared.Contracts.Authentication;

namespace EvriLix.UI.Dialogs.ViewModels;

public class LogOutConfirmationDialogViewModel
{
    private readonly ISignInService _signInService;
    private bool _logoutFromAllDevices;

    public LogOutConfirmationDialogViewModel(ISignInService signInService)
    {
        _signInService = signInService;
    }

    public string Question { get; private set; } = "";

    /// <summary>
    /// The view model is registered as a singleton, so each call overwrites the previous choice.
    /// </summary>
    public void Initialize(bool logoutFromAllDevices)
    {
        _logoutFromAllDevices = logoutFromAllDevices;
        Question = logoutFromAllDevices
            ? "Log out of EvriLix on all your devices?"
            : "Log out of EvriLix on this device?";
    }

    public Task LogOut() => _signInService.Logout(_logoutFromAllDevices);
}
