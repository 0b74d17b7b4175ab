/*
 * Checks that ApplicationStateManager publishes an ApplicationStateChanged through the mediator
 * only when the requested state differs from the previous one.
 */
using EvriLix.App.Services;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages.ApplicationState;
using MediatR;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Xunit;

namespace EvriLix.Tests.App;

public class ApplicationStateManagerTests
{
    [Fact]
    public async Task PublishesTheStateOnlyWhenItChanges()
    {
        var mediator = Substitute.For<IMediator>();
        var manager = new ApplicationStateManager(mediator, NullLogger<ApplicationStateManager>.Instance);

        await manager.ChangeStateWhenAll(AppState.LocalMigrationMode);
        await manager.ChangeStateWhenAll(AppState.LocalMigrationMode);
        await manager.ChangeStateWhenAll(AppState.NormalMode);

        // Three requests give two published states: the repeated LocalMigrationMode is dropped, so
        // each recorded mediator call, read by its first argument, gives LocalMigrationMode and
        // then NormalMode.
        Assert.Equal([AppState.LocalMigrationMode, AppState.NormalMode],
            mediator.ReceivedCalls().Select(call => ((ApplicationStateChanged)call.GetArguments()[0]!).NewState));
    }
}
