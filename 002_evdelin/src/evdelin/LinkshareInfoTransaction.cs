/*
 * Abstract asynchronous fetch of LinkshareInfo that can be awaited, cancelled or watched for
 * progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class LinkshareInfoTransaction {
        public abstract Task<Result<LinkshareInfo>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero in the first eight bytes at cpp yields null; any other value hands the pointer to
        /// Module1.tnt.
        /// </summary>
        internal static unsafe LinkshareInfoTransaction FromCppOpt(std.bkk* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.tnt(cpp);
        }
        internal static unsafe LinkshareInfoTransaction FromCpp(std.bkk* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
