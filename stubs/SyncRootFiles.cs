// Replacement, on this machine, for Windows' OpenFileById and GetFinalPathNameByHandle behind the sync
// root: a file id is the entry's inode, found by walking the sync root; a handle is an open file
// descriptor, and its path is what /proc/self/fd names. The sync root is the folder named in the file
// sync-root in the program's data folder, else EvriLix in the user's home.
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using EvriLix.Shared.Contracts.CloudFilter;
using EvriLix.Shared.Contracts.Wrappers.IO;
using EvriLix.Shared.Data.Enums.FileSystem;
using EvriLix.Shared.Data.Models.FileSystem;

namespace EvriLix.Stubs;

internal class SyncRootFiles : ISyncRootPathProvider, IFileOperationWrapper
{
    private readonly string _rootPath;

    public SyncRootFiles(string dataFolder)
    {
        var setting = Path.Combine(dataFolder, "sync-root");
        _rootPath = File.Exists(setting)
            ? File.ReadAllText(setting).Trim()
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "EvriLix");
    }

    public string GetRootPath() => _rootPath;

    public SafeHandle OpenHandle(FileId fileId, DesiredAccess desiredAccess, FileShare share,
        bool useBackupSemantics, bool shareModeCheck, bool isDirectory)
    {
        var path = new[] { _rootPath }
            .Concat(Directory.EnumerateFileSystemEntries(_rootPath, "*", SearchOption.AllDirectories))
            .FirstOrDefault(entry => Inode(entry) == (long)fileId)
            ?? throw new FileNotFoundException($"No entry with file id {(long)fileId} in the sync root");

        // Read-only opens folders as well as files, as backup semantics do on Windows.
        var descriptor = open(path, 0);
        return descriptor >= 0
            ? new FileDescriptorHandle(descriptor)
            : throw new IOException($"Could not open file id {(long)fileId} (errno {Marshal.GetLastWin32Error()})");
    }

    public string? GetFilePathByHandle(SafeHandle handle)
    {
        var buffer = new byte[4096];
        var length = readlink($"/proc/self/fd/{handle.DangerousGetHandle()}", buffer, buffer.Length);
        return length < 0 ? null : Encoding.UTF8.GetString(buffer, 0, length);
    }

    /// <summary>
    /// st_ino, the second field of the x86-64 struct stat.
    /// </summary>
    private static long Inode(string path)
    {
        var statBuffer = new byte[256];
        return stat(path, statBuffer) == 0 ? BitConverter.ToInt64(statBuffer, 8) : -1;
    }

    [DllImport("libc", SetLastError = true)]
    private static extern int stat(string path, byte[] statBuffer);

    [DllImport("libc", SetLastError = true)]
    private static extern int open(string path, int flags);

    [DllImport("libc", SetLastError = true)]
    private static extern int readlink(string path, byte[] buffer, int size);
}
