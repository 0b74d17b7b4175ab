/*
 * Runs later launches end to end. One test builds the composed program with a real sync root on
 * disk and feeds a launch into its stream of later launches. The other starts a second process of
 * the built program and checks that its arguments reach the first process's listener. The file id
 * in the share test is the file's inode, which is what SyncRootFiles matches while it walks the
 * sync root.
 */
using System.Diagnostics;
using EvriLix.App.Contracts;
using EvriLix.App.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NSubstitute;
using R3;
using Xunit;

namespace EvriLix.Tests.App;

/// <summary>
/// Later launches, as the program joins them: forwarded by a second process, handled by the watcher.
/// </summary>
public class LaterLaunchTests
{
    [Fact]
    public void ShareVerbOpensTheShareModalForTheFileInTheSyncRoot()
    {
        using var app = new ComposedApp();
        var syncRoot = Directory.CreateDirectory(Path.Combine(app.DataFolder, "root")).FullName;
        var file = Path.Combine(Directory.CreateDirectory(Path.Combine(syncRoot, "docs")).FullName, "plan.txt");
        File.WriteAllText(file, "plan");
        // SyncRootFiles reads the sync-root setting once, in its constructor, so the setting is
        // written before the watcher is resolved.
        app.WriteSetting("sync-root", syncRoot);
        app.Services.GetRequiredService<ILaunchArgsWatcher>().StartWatching();

        app.LaunchesAfter.OnNext(["shell-action", "share", FileIdOf(file)]);

        // Handling runs off the test thread, so the test polls the captured log for up to 5000 ms
        // for the stub's message with the full path.
        Assert.True(SpinWait.SpinUntil(() => app.Logs.Entries.Any(e => e.Message == $"Share modal shown for {file}"), 5000));
        app.Window.Received(1).ShowWindow();
    }

    [Fact]
    public void SecondLaunchHandsItsArgumentsToTheFirst()
    {
        using var stopListening = new CancellationTokenSource();
        // As the first instance it gets inputs back and listens until the token is cancelled; the
        // non-null assertion rests on that.
        var first = LaunchInputs.ForwardOrListen(["first"], stopListening.Token)!;
        var received = new List<string[]>();
        using var subscription = first.SubsequentLaunches.Subscribe(args => { lock (received) received.Add(args); });

        // The second process should find the listener, forward its arguments and exit with code 0
        // within 30 seconds.
        using var second = Process.Start(new ProcessStartInfo("mono",
            $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvriLix.App.exe")}\" shell-action share-link 42") { UseShellExecute = false })!;

        Assert.True(second.WaitForExit(30000));
        Assert.Equal(0, second.ExitCode);
        // The subscription adds from another thread, so both sides lock the list.
        Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Count == 1; }, 5000));
        Assert.Equal(["shell-action", "share-link", "42"], received[0]);
        Assert.Equal(["first"], first.StartupArgs);
        // Cancelling stops the listener, so a later run can listen again.
        stopListening.Cancel();
    }

    private static string FileIdOf(string path)
    {
        // stat -c %i prints only the entry's inode number.
        using var stat = Process.Start(new ProcessStartInfo("stat", $"-c %i \"{path}\"") { RedirectStandardOutput = true, UseShellExecute = false })!;
        return stat.StandardOutput.ReadToEnd().Trim();
    }
}
