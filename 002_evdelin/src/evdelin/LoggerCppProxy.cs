/*
 * Holds a native reference behind the abstract Logger type and frees it through the two-step
 * Dispose pattern.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class LoggerCppProxy : Logger, IDisposable {
        private readonly bxj _cppRefHandle;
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
        /// The handle is freed before SuppressFinalize runs, and KeepAlive keeps this object
        /// reachable until both calls have returned.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
