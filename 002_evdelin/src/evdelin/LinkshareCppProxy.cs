/*
 * Holds a native reference behind the abstract Linkshare type and frees it through the two-step
 * Dispose pattern.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class LinkshareCppProxy : Linkshare, IDisposable {
        private readonly bkh _cppRefHandle;
        public void NoOp() {
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                } finally {
                    _cppRefHandle.Dispose();
                }
            }
        }
        /// <summary>
        /// SuppressFinalize skips any finalizer once the handle is freed, and KeepAlive keeps this
        /// proxy reachable until that has finished.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
