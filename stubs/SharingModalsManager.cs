// Stand-in for the sharing modals (share, share via link, manage access): it logs which one it was
// asked to show, and for which path.
using EvriLix.Shared.Contracts.Sharing;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class SharingModalsManager : ISharingModalsManager
{
    private readonly ILogger<SharingModalsManager> _logger;

    public SharingModalsManager(ILogger<SharingModalsManager> logger)
    {
        _logger = logger;
    }

    public void ShowShare(string path) => Log("Share", path);

    public void ShowShareViaLink(string path) => Log("Share via link", path);

    public void ShowManageAccess(string path) => Log("Manage access", path);

    private void Log(string modal, string path)
    {
        _logger.LogInformation("{Modal} modal shown for {Path}", modal, path);
    }
}
