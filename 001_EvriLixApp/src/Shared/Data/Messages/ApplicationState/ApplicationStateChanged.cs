/*
 * Published through MediatR when the app state changes, carrying the new state.
 */
using MediatR;
using EvriLix.Shared.Data.Enums;

namespace EvriLix.Shared.Data.Messages.ApplicationState;

public class ApplicationStateChanged : INotification
{
    public required AppState NewState { get; init; }
}
