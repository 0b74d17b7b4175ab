/*
 * Native-backed LinkshareProtectionTransaction that owns a single reference handle, which Dispose
 * releases.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class LinkshareProtectionTransactionCppProxy : LinkshareProtectionTransaction, IDisposable {
        private readonly brf _cppRefHandle;
        public void NoOp() {
        }
        /// <summary>
        /// Dispose(false) leaves the handle alone; only the public Dispose passes true and frees
        /// it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                } finally {
                    _cppRefHandle.Dispose();
                }
            }
        }
        /// <summary>
        /// KeepAlive keeps this proxy reachable until the handle release and finalizer suppression
        /// are done.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
