/*
 * Empty notification, handled by the main window service, which closes the logout dialog.
 */
using MediatR;

namespace EvriLix.Shared.Data.Messages.Authentication;

public class LogoutChainStartedMessage : INotification;
