/*
 * Runs the startup chain picked by the "migration-state" setting and checks four things: its type,
 * the ordered log lines of the stub steps, the application states sent to the window, and the
 * finished messages published. Each test builds its own ComposedApp, so every run gets a fresh
 * data folder and service provider. The provider is only built when RunChain first asks for
 * services, so a setting written before that call is already on disk when the chain is chosen.
 */
using EvriLix.App.Services.Chains;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages.ApplicationState;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using Xunit;

namespace EvriLix.Tests.App;

/// <summary>
/// Each startup chain as the start picks and runs it, through the program's own composition.
/// </summary>
public class StartupChainTests
{
    [Fact]
    public async Task LocalStorageStartupRunsEveryStepAndReportsSuccess()
    {
        using var app = new ComposedApp();

        var chain = await RunChain(app);

        // With no setting written, the state reads as Unqualified and the plain InitChain is kept.
        Assert.IsType<InitChain>(chain);
        Assert.Equal(
        [
            "Migration state Unqualified keeps InitChain", "Migration mode background check started",
            "Locker versions checked: valid", "File tree repaired", "Cloud storage scanned", "Locker information logged",
            "Last synced tree versions read", "Jobs pipeline started", "Reconciliation scan done",
            "Scheduled reconciliation started", "Watching the sync root"
        ], app.Logs.MessagesOf("EvriLix.Stubs"));
        // Offline availability is turned on and then off again during the same run, in that order.
        Assert.Equal(["Sync state MakeAvailableOffline turned on", "Sync state MakeAvailableOffline turned off"],
            app.Logs.MessagesOf("EvriLix.App.Services.ApplicationStateManager"));
        Assert.True(Assert.Single(app.FinishedMessages).IsSuccessful);
        // The local chain sends the window no state change at all; DidNotReceiveWithAnyArgs
        // ignores the default arguments passed here.
        await ((INotificationHandler<ApplicationStateChanged>)app.Window).DidNotReceiveWithAnyArgs().Handle(default!, default);
    }

    [Fact]
    public async Task MigrationStartupEntersMigrationModeAndMigrates()
    {
        using var app = new ComposedApp();
        app.WriteSetting("migration-state", "Qualified");

        var chain = await RunChain(app);

        Assert.IsType<InitChainForMigration>(chain);
        Assert.Equal(
            ["Migration state Qualified keeps InitChainForMigration", "File tree loaded", "Watching the sync root", "Migration started"],
            app.Logs.MessagesOf("EvriLix.Stubs"));
        await StateReached(app, AppState.LocalMigrationMode);
        // The migration chain publishes no InitChainFinishedMessage, unlike the two other chains.
        Assert.Empty(app.FinishedMessages);
    }

    [Fact]
    public async Task CloudSyncStartupEntersNormalModeAndStartsTheEngine()
    {
        using var app = new ComposedApp();
        app.WriteSetting("migration-state", "Migrated");

        var chain = await RunChain(app);

        Assert.IsType<InitChainV4>(chain);
        Assert.Equal(
        [
            "Migration state Migrated keeps InitChainV4", "Debug service unlocked", "Migration retry checked",
            "Observing remote changes", "User subscription refreshed: unpaid", "Sync provider state started",
            "Special directories set up", "Sync engine started"
        ], app.Logs.MessagesOf("EvriLix.Stubs"));
        await StateReached(app, AppState.NormalMode);
        Assert.True(Assert.Single(app.FinishedMessages).IsSuccessful);
    }

    /// <summary>
    /// The chain is resolved from the same provider that runs it, so the returned instance is the
    /// one whose concrete type each test asserts.
    /// </summary>
    private static async Task<IInitChain> RunChain(ComposedApp app)
    {
        var chain = app.Services.GetRequiredService<IInitChain>();
        await chain.Init(CancellationToken.None);
        return chain;
    }

    /// <summary>
    /// Received(1) needs exactly one call whose NewState matches; calls carrying other states do
    /// not count against it.
    /// </summary>
    private static Task StateReached(ComposedApp app, AppState state) =>
        ((INotificationHandler<ApplicationStateChanged>)app.Window).Received(1)
            .Handle(Arg.Is<ApplicationStateChanged>(m => m.NewState == state), Arg.Any<CancellationToken>());
}
