/*
 * Empty notification, handled by the main window service, that ends the message loop.
 */
using MediatR;

namespace EvriLix.Shared.Data.Messages;

public class CloseApplicationMessage : INotification;
