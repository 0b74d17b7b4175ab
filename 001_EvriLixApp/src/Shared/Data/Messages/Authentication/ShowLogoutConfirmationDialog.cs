/*
 * Asks the main window service for the logout dialog, for all devices or one.
 */
using MediatR;

namespace EvriLix.Shared.Data.Messages.Authentication;

public class ShowLogoutConfirmationDialog : INotification
{
    public bool LogoutFromAllDevices { get; init; }
}
