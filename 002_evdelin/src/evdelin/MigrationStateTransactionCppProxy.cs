/*
 * Binds a MigrationStateTransaction to one native reference handle and frees it on Dispose.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class MigrationStateTransactionCppProxy : MigrationStateTransaction, IDisposable {
        private readonly cae _cppRefHandle;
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
        /// Dispose(true) releases the handle, SuppressFinalize skips any finalizer, and KeepAlive
        /// keeps the proxy reachable until all this is done.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
