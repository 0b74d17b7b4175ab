/*
 * Watches for argument arrays from later launches of the app and acts on each one, first bringing
 * the main window forward. StartWatching subscribes once: each emission is awaited through
 * ProcessArgs, and errors go to the exception handler instead of ending silently. A `shell-action`
 * array names a verb and a numeric file id. The id is opened as a handle through the path
 * provider, turned into a path, checked against the sync root and then passed to the matching
 * sharing modal. A single absolute URI with the app's scheme goes to the deep link handler.
 * Dispose ends the subscription.
 */
using Microsoft.Extensions.Logging;
using EvriLix.App.Contracts;
using EvriLix.Shared.Contracts;
using EvriLix.Shared.Contracts.Authentication;
using EvriLix.Shared.Contracts.CloudFilter;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.Sharing;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Contracts.Wrappers.IO;
using EvriLix.Shared.Data.Enums.FileSystem;
using EvriLix.Shared.Data.Models.FileSystem;
using EvriLix.Shared.Extensions;
using R3;
using System;
using System.Threading.Tasks;
using AppLaunchInputs = EvriLix.App.Models.LaunchInputs;

namespace EvriLix.App.Services.LaunchArguments;

internal sealed class LaunchArgsWatcher : ILaunchArgsWatcher, IDisposable
{
    /// <summary>
    /// Argument arrays of launches after the first, taken from the launch inputs in the
    /// constructor.
    /// </summary>
    private readonly Observable<string[]> _subsequentLaunches;
    private readonly IExceptionHandler<LaunchArgsWatcher> _exceptionHandler;
    private readonly IMainWindowService _windowService;
    private readonly IDeepLinkHandler _deepLinkHandler;
    private readonly ISharingModalsManager _sharingModalsManager;
    private readonly ISyncRootPathProvider _pathProvider;
    private readonly IFileOperationWrapper _fileOps;
    private readonly IPathHashConverter _pathHash;
    private readonly ILogger<LaunchArgsWatcher> _logger;
    /// <summary>
    /// Null until StartWatching subscribes. Dispose does not reset it, so StartWatching after
    /// Dispose does nothing.
    /// </summary>
    private IDisposable? _subscription;

    private const string ShellActionCommand = "shell-action";

    // URI scheme of the app's deep links.
    private const string DeepLinkScheme = "evrilix";

    public LaunchArgsWatcher(
        AppLaunchInputs launchInputs,
        IExceptionHandler<LaunchArgsWatcher> exceptionHandler,
        IMainWindowService windowService,
        IDeepLinkHandler deepLinkHandler,
        ISharingModalsManager sharingModalsManager,
        ISyncRootPathProvider pathProvider,
        IFileOperationWrapper fileOps,
        IPathHashConverter pathHash,
        ILogger<LaunchArgsWatcher> logger
    )
    {
        _exceptionHandler = exceptionHandler;
        _windowService = windowService;
        _deepLinkHandler = deepLinkHandler;
        _sharingModalsManager = sharingModalsManager;
        _pathProvider = pathProvider;
        _fileOps = fileOps;
        _pathHash = pathHash;
        _logger = logger;
        _subsequentLaunches = launchInputs.SubsequentLaunches;
    }

    public void StartWatching()
    {
        // Calling StartWatching a second time returns here rather than subscribing again and
        // handling each launch twice.
        if (_subscription != null)
        {
            return;
        }

        // The cancellation token from SelectAwait is not passed on to ProcessArgs.
        _subscription = _subsequentLaunches
            .SelectAwait(async (args, ct) => await ProcessArgs(args))
            .SubscribeHandled(_exceptionHandler);
    }

    private async ValueTask ProcessArgs(string[] args)
    {
        // The window is shown before parsing, so even unrecognised arguments bring it up.
        _windowService.ShowWindow();

        switch (args)
        {
            // `shell-action <verb> <fileId>`
            case [ShellActionCommand, var verbStr, var fileIdStr]
                when long.TryParse(fileIdStr, out var rawFileId):
                DispatchShellAction(verbStr, rawFileId);
                break;

            // This catches any other shell-action array of two or more elements, such as
            // ["shell-action","share","abc"]. A lone ["shell-action"] reaches the default case.
            case [ShellActionCommand, var malformedVerb, ..]:
                _logger.LogWarning(
                    "Ignoring malformed shell-action (verb `{Verb}`, unparseable file id)",
                    malformedVerb);
                break;

            case [var deepLink] when IsDeepLink(deepLink):
                await _deepLinkHandler.ProcessDeepLink(deepLink);
                break;

            default:
                _logger.LogWarning(
                    "Ignoring unrecognised launch args ({Count})",
                    args.Length);
                break;
        }
    }

    private static bool IsDeepLink(string arg) =>
        Uri.TryCreate(arg, UriKind.Absolute, out var uri) && uri.Scheme == DeepLinkScheme;

    private void DispatchShellAction(string action, long rawFileId)
    {
        // Null means either the handle could not be opened or its path could not be read.
        var path = ResolveFileIdToPath(new FileId(rawFileId));
        if (path == null)
        {
            _logger.LogWarning("Could not resolve NTFS FileId {FileId} to a path", rawFileId);
            return;
        }

        // Log hashed paths, never plaintext sync-root content paths.
        if (!path.StartsWith(_pathProvider.GetRootPath(), StringComparison.OrdinalIgnoreCase))
        {
            _logger.LogWarning(
                "FileId {FileId} resolved to `{Path}` which is outside the sync root",
                rawFileId, _pathHash.GetHashedPath(path));
            return;
        }

        // Verbs are matched case-sensitively. An unknown verb is logged and nothing opens.
        switch (action)
        {
            case "share":
                _sharingModalsManager.ShowShare(path);
                break;
            case "share-link":
                _sharingModalsManager.ShowShareViaLink(path);
                break;
            case "manage-access":
                _sharingModalsManager.ShowManageAccess(path);
                break;
            default:
                _logger.LogWarning("Unknown shell action: {Action}", action);
                break;
        }
    }

    private string? ResolveFileIdToPath(FileId fileId)
    {
        try
        {
            // The handle requests no access rights and shares read, write and delete, so other
            // openers of the file are not blocked.
            using var h = _pathProvider.OpenHandle(
                fileId, DesiredAccess.None,
                share: System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete,
                useBackupSemantics: true, shareModeCheck: false, isDirectory: true);

            // The handle is disposed by the using declaration once the path has been read.
            return _fileOps.GetFilePathByHandle(h);
        }
        catch (Exception ex)
        {
            // Any failure becomes null and is logged only at debug level. The caller logs the
            // warning.
            _logger.LogDebug(ex, "Failed to resolve NTFS FileId {FileId}", (long)fileId);
            return null;
        }
    }

    public void Dispose()
    {
        _subscription?.Dispose();
    }
}
