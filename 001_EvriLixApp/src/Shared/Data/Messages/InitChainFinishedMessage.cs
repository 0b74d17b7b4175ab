/*
 * Notification that an init chain ended, and whether it succeeded.
 */
using MediatR;

namespace EvriLix.Shared.Data.Messages;

public class InitChainFinishedMessage : INotification
{
    public bool IsSuccessful { get; init; }
}
