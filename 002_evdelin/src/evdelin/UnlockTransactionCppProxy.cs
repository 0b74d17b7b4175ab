/*
 * Binds an UnlockTransaction to one native reference handle and releases it on Dispose.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class UnlockTransactionCppProxy : UnlockTransaction, IDisposable {
        private readonly coj _cppRefHandle;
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
        /// Dispose(true) frees the handle, SuppressFinalize skips any finalizer, and KeepAlive
        /// keeps the proxy reachable until both are done.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
