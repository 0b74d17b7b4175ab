using System.IO;
using System.Runtime.InteropServices;
using EvriLix.Shared.Data.Enums.FileSystem;
using EvriLix.Shared.Data.Models.FileSystem;

namespace EvriLix.Shared.Contracts.CloudFilter;

public interface ISyncRootPathProvider
{
    string GetRootPath();

    /// <summary>
    /// Opens the file or folder with this id; throws when there is none.
    /// </summary>
    SafeHandle OpenHandle(FileId fileId, DesiredAccess desiredAccess, FileShare share, bool useBackupSemantics,
        bool shareModeCheck, bool isDirectory);
}
