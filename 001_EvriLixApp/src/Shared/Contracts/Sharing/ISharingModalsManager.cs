/*
 * Opens the share, share-link and manage-access modals for one path.
 */
namespace EvriLix.Shared.Contracts.Sharing;

public interface ISharingModalsManager
{
    void ShowShare(string path);
    void ShowShareViaLink(string path);
    void ShowManageAccess(string path);
}
