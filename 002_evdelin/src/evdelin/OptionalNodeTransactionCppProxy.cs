/*
 * Managed proxy over a native transaction reference that releases it through the held handle on
 * Dispose, plus an 8-byte opaque struct matching the native type's layout.
 */
namespace evdelin
{
    internal partial class OptionalNodeTransactionCppProxy : evdelin.OptionalNodeTransaction, System.IDisposable
    {
        private readonly vc.cppcli.detail.CppRefHandle _cppRefHandle;

        public void NoOp()
        {
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path releases the handle, and a false argument does
            // nothing.
            if (disposing)
            {
                ((global::System.IDisposable)this._cppRefHandle).Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            // Keeps this object reachable until the release above has finished.
            global::System.GC.KeepAlive(this);
        }
    }
}

namespace melranex.locker.bindings
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct OptionalNodeTransaction
    {
        private long _nativeData;
    }
}
