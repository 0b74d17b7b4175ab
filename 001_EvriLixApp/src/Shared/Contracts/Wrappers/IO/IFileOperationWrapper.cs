/*
 * Resolves an open handle to its file path, or null.
 */
using System.Runtime.InteropServices;

namespace EvriLix.Shared.Contracts.Wrappers.IO;

public interface IFileOperationWrapper
{
    string? GetFilePathByHandle(SafeHandle handle);
}
