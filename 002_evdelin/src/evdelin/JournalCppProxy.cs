/*
 * Wraps a native object reference behind the abstract Journal type and releases that reference
 * when Dispose is called.
 */
using System;

using System.Runtime.InteropServices;
namespace evdelin {
    internal class JournalCppProxy : Journal, IDisposable {
        private readonly asi _cppRefHandle;
        public void NoOp() {
        }
        /// <summary>
        /// Only a true disposing argument releases the handle; Dispose(false) leaves it untouched.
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
