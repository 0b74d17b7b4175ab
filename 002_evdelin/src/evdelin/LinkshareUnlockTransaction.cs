/*
 * Abstract asynchronous linkshare unlock that can be awaited, cancelled or watched for progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class LinkshareUnlockTransaction {
        public abstract Task<Result<LinkshareUnlockResult>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero first eight bytes at cpp means no object and yields null; otherwise Module1.ual
        /// receives the pointer.
        /// </summary>
        internal static unsafe LinkshareUnlockTransaction FromCppOpt(std.buv* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.ual(cpp);
        }
        internal static unsafe LinkshareUnlockTransaction FromCpp(std.buv* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
