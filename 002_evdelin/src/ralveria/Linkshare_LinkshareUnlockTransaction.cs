/*
 * Stands for an asynchronous unlock of a link share whose Task ends in a Result wrapping a
 * LinkshareUnlockResult. It offers cancellation and a hook for a progress listener. Native
 * transaction pointers map to managed objects or null, and the proxy subclass frees its native
 * reference on Dispose.
 */
#nullable disable

using System;
using System.Threading.Tasks;

namespace ralveria {
    public abstract class LinkshareUnlockTransaction {
        public abstract System.Threading.Tasks.Task<ralveria.Result<ralveria.LinkshareUnlockResult>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ralveria.ProgressListener listener);
        internal static unsafe ralveria.LinkshareUnlockTransaction FromCppOpt(melranex.locker.bindings.LinkshareUnlockTransaction* cpp) {
            // Returns null when the native object's leading eight-byte word is zero; otherwise the
            // marshaller supplies the managed transaction.
            return *(long*)cpp == 0L ? null : vc.cppcli.LinkshareUnlockTransactionMarshaller.ToManaged(cpp);
        }
        internal static unsafe ralveria.LinkshareUnlockTransaction FromCpp(melranex.locker.bindings.LinkshareUnlockTransaction* cpp) {
            return LinkshareUnlockTransaction.FromCppOpt(cpp);
        }
    }
    internal partial class LinkshareUnlockTransactionCppProxy : LinkshareUnlockTransaction, System.IDisposable {
        private readonly vc.cppcli.LinkshareUnlockTransactionRef _cppRefHandle;
        public void NoOp() {
        }
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this._cppRefHandle.Dispose();
            }
        }
        /// <summary>
        /// SuppressFinalize runs after the handle is freed, and KeepAlive keeps this object alive
        /// until that has happened.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
