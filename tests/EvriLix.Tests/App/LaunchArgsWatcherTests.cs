/*
 * Drives LaunchArgsWatcher through a Subject that stands in for later launches, with substitutes
 * for the window, the deep-link handler, the sharing modals, the sync root and the file
 * operations. The constructor starts watching before each test. The assertions follow OnNext
 * directly, so they expect each launch to be handled by the time OnNext returns.
 */
using EvriLix.App.Models;
using EvriLix.App.Services;
using EvriLix.App.Services.LaunchArguments;
using EvriLix.Shared.Contracts.CloudFilter;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.Sharing;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Contracts.Wrappers.IO;
using EvriLix.Shared.Data.Enums.FileSystem;
using EvriLix.Shared.Data.Models.FileSystem;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;
using NSubstitute;
using NSubstitute.ExceptionExtensions;
using R3;
using Xunit;

namespace EvriLix.Tests.App;

/// <summary>
/// The rules of LaunchArgsWatcher over substitutes: sync root /sync, file id 7 at /sync/a.txt.
/// </summary>
public class LaunchArgsWatcherTests
{
    private readonly Subject<string[]> _launches = new();
    private readonly IMainWindowService _window = Substitute.For<IMainWindowService>();
    private readonly IDeepLinkHandler _deepLinks = Substitute.For<IDeepLinkHandler>();
    private readonly ISharingModalsManager _modals = Substitute.For<ISharingModalsManager>();
    private readonly ISyncRootPathProvider _syncRoot = Substitute.For<ISyncRootPathProvider>();
    private readonly IFileOperationWrapper _fileOps = Substitute.For<IFileOperationWrapper>();
    private readonly IExceptionHandler<LaunchArgsWatcher> _errors = Substitute.For<IExceptionHandler<LaunchArgsWatcher>>();
    private readonly LogCapture _logs = new();

    public LaunchArgsWatcherTests()
    {
        _syncRoot.GetRootPath().Returns("/sync");
        // Only file id 7 opens. Any other id throws FileNotFoundException, which the case with id
        // 8 relies on.
        _syncRoot.OpenHandle(default, default, default, default, default, default).ReturnsForAnyArgs(call =>
            (long)call.Arg<FileId>() == 7 ? new SafeFileHandle(IntPtr.Zero, ownsHandle: false) : throw new FileNotFoundException());
        // By default every handle resolves to a path inside /sync.
        _fileOps.GetFilePathByHandle(Arg.Any<System.Runtime.InteropServices.SafeHandle>()).Returns("/sync/a.txt");
        // Empty startup args mean that only the Subject's launches are handled.
        new LaunchArgsWatcher(new LaunchInputs { StartupArgs = [], SubsequentLaunches = _launches }, _errors, _window,
            _deepLinks, _modals, _syncRoot, _fileOps, new PathHashConverter(), _logs.For<LaunchArgsWatcher>()).StartWatching();
    }

    [Theory]
    [InlineData("share", nameof(ISharingModalsManager.ShowShare))]
    [InlineData("share-link", nameof(ISharingModalsManager.ShowShareViaLink))]
    [InlineData("manage-access", nameof(ISharingModalsManager.ShowManageAccess))]
    public void EachVerbOpensItsModal(string verb, string modal)
    {
        _launches.OnNext(["shell-action", verb, "7"]);

        // Exactly one modal call is made, and its method name is checked against the verb's
        // expected modal.
        var call = Assert.Single(_modals.ReceivedCalls());
        Assert.Equal(modal, call.GetMethodInfo().Name);
        Assert.Equal("/sync/a.txt", call.GetArguments()[0]);
        _window.Received(1).ShowWindow();
    }

    /// <summary>
    /// The cases are an unknown verb, a non-numeric id, an extra argument, an id that does not
    /// open, a single argument that is no deep link, and a deep link followed by a second argument.
    /// </summary>
    [Theory]
    [InlineData("shell-action", "print", "7")]
    [InlineData("shell-action", "share", "seven")]
    [InlineData("shell-action", "share", "7", "extra")]
    [InlineData("shell-action", "share", "8")]
    [InlineData("https://example.org/share")]
    [InlineData("evrilix://open", "second")]
    public void AnythingElseOpensNothingAndWarns(params string[] args)
    {
        _launches.OnNext(args);

        Assert.Empty(_modals.ReceivedCalls());
        Assert.Empty(_deepLinks.ReceivedCalls());
        // Each rejected launch logs exactly one warning, yet the window is still shown once.
        Assert.Single(_logs.Entries, e => e.Level == LogLevel.Warning);
        _window.Received(1).ShowWindow();
    }

    [Fact]
    public void PathOutsideTheSyncRootOpensNothingAndHidesThePath()
    {
        // The handle now resolves to a path outside /sync.
        _fileOps.GetFilePathByHandle(Arg.Any<System.Runtime.InteropServices.SafeHandle>()).Returns("/home/me/secret-plans.txt");

        _launches.OnNext(["shell-action", "share", "7"]);

        Assert.Empty(_modals.ReceivedCalls());
        var warning = Assert.Single(_logs.Entries, e => e.Level == LogLevel.Warning).Message;
        Assert.DoesNotContain("secret-plans", warning);
        // The warning carries the PathHashConverter hash of the path in place of its text.
        Assert.Contains(new PathHashConverter().GetHashedPath("/home/me/secret-plans.txt"), warning);
    }

    [Fact]
    public void DeepLinkReachesItsHandlerAndAFailureDoesNotStopLaterLaunches()
    {
        var fault = new InvalidOperationException("link refused");
        // The first link fails asynchronously inside the handler.
        _deepLinks.ProcessDeepLink("evrilix://bad").ThrowsAsync(fault);

        _launches.OnNext(["evrilix://bad"]);
        _launches.OnNext(["evrilix://folder/42"]);

        // The fault goes to the exception handler once and the stream keeps going: the second link
        // is processed, and the window is shown for both launches.
        _errors.Received(1).HandleAsError(fault);
        _deepLinks.Received(1).ProcessDeepLink("evrilix://folder/42");
        _window.Received(2).ShowWindow();
    }
}
