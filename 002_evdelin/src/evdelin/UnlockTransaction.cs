/*
 * Abstract asynchronous unlock that can be awaited, cancelled or watched for progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class UnlockTransaction {
        public abstract Task<Result<UnlockResult>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero first eight bytes at cpp means no object and yields null; otherwise Module1.wvo
        /// receives the pointer.
        /// </summary>
        internal static unsafe UnlockTransaction FromCppOpt(std.coh* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.wvo(cpp);
        }
        internal static unsafe UnlockTransaction FromCpp(std.coh* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
