/*
 * Turns a pointer to a native Linkshare value into a managed Linkshare, giving null when that
 * value's first eight bytes are zero. A proxy subclass owns a native reference handle and releases
 * it on Dispose.
 */
#nullable disable

namespace ralveria {
    public abstract class Linkshare {
        internal static unsafe ralveria.Linkshare FromCppOpt(melranex.locker.bindings.Linkshare* cpp) {
            // cpp must be a non-null pointer with eight readable bytes. A zero word maps to null;
            // any other value is handed to LinkshareTypeMarshaller.
            return *(long*)cpp == 0L ? null : vc.cppcli.LinkshareTypeMarshaller.ToManaged(cpp);
        }
        internal static unsafe ralveria.Linkshare FromCpp(melranex.locker.bindings.Linkshare* cpp) {
            // This adds no check of its own, so a zero word returns null here too and callers must
            // handle that.
            return Linkshare.FromCppOpt(cpp);
        }
    }
    internal partial class LinkshareCppProxy : Linkshare, System.IDisposable {
        private readonly vc.cppcli.LinkshareRef _cppRefHandle;
        public void NoOp() {
        }
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this._cppRefHandle.Dispose();
            }
        }
        /// <summary>
        /// Dispose(true) releases the handle and SuppressFinalize skips finalization. KeepAlive
        /// holds this object reachable until both have run.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
