/*
 * Wraps an asynchronous query whose Task ends in a Result carrying a LinkshareProtection value,
 * either Secret or SecretAndPassword. Callers may cancel it or attach a progress listener. Native
 * transaction pointers are turned into managed objects, and the proxy subclass holds a native
 * reference that Dispose releases.
 */
#nullable disable

using System;
using System.Threading.Tasks;

namespace ralveria {
    public abstract class LinkshareProtectionTransaction {
        public abstract System.Threading.Tasks.Task<ralveria.Result<ralveria.LinkshareProtection>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ralveria.ProgressListener listener);
        internal static unsafe ralveria.LinkshareProtectionTransaction FromCppOpt(melranex.locker.bindings.LinkshareProtectionTransaction* cpp) {
            // The first eight bytes of the native object decide the outcome: zero gives null, any
            // other value goes through LinkshareProtectionTransactionMarshaller.
            return *(long*)cpp == 0L ? null : vc.cppcli.LinkshareProtectionTransactionMarshaller.ToManaged(cpp);
        }
        internal static unsafe ralveria.LinkshareProtectionTransaction FromCpp(melranex.locker.bindings.LinkshareProtectionTransaction* cpp) {
            return LinkshareProtectionTransaction.FromCppOpt(cpp);
        }
    }
    internal partial class LinkshareProtectionTransactionCppProxy : LinkshareProtectionTransaction, System.IDisposable {
        private readonly vc.cppcli.LinkshareProtectionTransactionRef _cppRefHandle;
        public void NoOp() {
        }
        /// <summary>
        /// The flag is marshaled as a one-byte boolean; only a true value releases the handle.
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
