/*
 * Models an asynchronous link share creation that can be awaited for a Result wrapping a
 * LinkshareCreationResult, cancelled, or watched through a progress listener. Native transaction
 * pointers are converted into managed objects by a marshaller. The proxy subclass owns a native
 * reference handle and frees it on Dispose.
 */
#nullable disable

using System;
using System.Threading.Tasks;

namespace ralveria {
    public abstract class LinkshareCreationTransaction {
        public abstract System.Threading.Tasks.Task<ralveria.Result<ralveria.LinkshareCreationResult>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ralveria.ProgressListener listener);
        internal static unsafe ralveria.LinkshareCreationTransaction FromCppOpt(melranex.locker.bindings.LinkshareCreationTransaction* cpp) {
            // Reads the pointed-to object's first eight bytes: zero yields null, and anything else
            // lets the marshaller build the managed transaction, so cpp itself must not be null.
            return *(long*)cpp == 0L ? null : vc.cppcli.LinkshareCreationTransactionMarshaller.ToManaged(cpp);
        }
        internal static unsafe ralveria.LinkshareCreationTransaction FromCpp(melranex.locker.bindings.LinkshareCreationTransaction* cpp) {
            return LinkshareCreationTransaction.FromCppOpt(cpp);
        }
    }
    internal partial class LinkshareCreationTransactionCppProxy : LinkshareCreationTransaction, System.IDisposable {
        private readonly vc.cppcli.LinkshareCreationTransactionRef _cppRefHandle;
        public void NoOp() {
        }
        /// <summary>
        /// With disposing false nothing is released, so only the explicit Dispose path frees the
        /// native handle.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this._cppRefHandle.Dispose();
            }
        }
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
