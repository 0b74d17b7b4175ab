// Part of the sync root's replacement on this machine: an open file descriptor in place of a Windows
// file handle; it closes the descriptor when released.
using System.Runtime.InteropServices;

namespace EvriLix.Stubs;

internal class FileDescriptorHandle : SafeHandle
{
    public FileDescriptorHandle(int descriptor) : base(new IntPtr(-1), ownsHandle: true)
    {
        SetHandle(new IntPtr(descriptor));
    }

    public override bool IsInvalid => handle.ToInt64() < 0;

    protected override bool ReleaseHandle() => close(handle.ToInt32()) == 0;

    [DllImport("libc", SetLastError = true)]
    private static extern int close(int descriptor);
}
