/*
 * Represents a pending request for link share details whose Task ends in a Result wrapping a
 * LinkshareInfo. The request can be cancelled or given a progress listener. Pointers to native
 * transactions become managed objects or null, and the proxy type releases its native reference
 * when disposed.
 */
#nullable disable

using System;
using System.Threading.Tasks;

namespace ralveria {
    public abstract class LinkshareInfoTransaction {
        public abstract System.Threading.Tasks.Task<ralveria.Result<ralveria.LinkshareInfo>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ralveria.ProgressListener listener);
        internal static unsafe ralveria.LinkshareInfoTransaction FromCppOpt(melranex.locker.bindings.LinkshareInfoTransaction* cpp) {
            // A zero first word means there is no native transaction and gives null; the pointer
            // must still be valid to read.
            return *(long*)cpp == 0L ? null : vc.cppcli.LinkshareInfoTransactionMarshaller.ToManaged(cpp);
        }
        internal static unsafe ralveria.LinkshareInfoTransaction FromCpp(melranex.locker.bindings.LinkshareInfoTransaction* cpp) {
            return LinkshareInfoTransaction.FromCppOpt(cpp);
        }
    }
    internal partial class LinkshareInfoTransactionCppProxy : LinkshareInfoTransaction, System.IDisposable {
        private readonly vc.cppcli.LinkshareInfoTransactionRef _cppRefHandle;
        public void NoOp() {
        }
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this._cppRefHandle.Dispose();
            }
        }
        /// <summary>
        /// Nothing records an earlier disposal, so each call reaches _cppRefHandle.Dispose again.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
