/*
 * Binds a LinkshareInfoTransaction to one native reference handle and frees that handle on
 * Dispose.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class LinkshareInfoTransactionCppProxy : LinkshareInfoTransaction, IDisposable {
        private readonly bou _cppRefHandle;
        public void NoOp() {
        }
        /// <summary>
        /// The handle is released in a finally block, so it is still freed if code added to the try
        /// block throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                } finally {
                    _cppRefHandle.Dispose();
                }
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
