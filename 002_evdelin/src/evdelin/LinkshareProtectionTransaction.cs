/*
 * Abstract asynchronous LinkshareProtection request that can be awaited, cancelled or watched for
 * progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class LinkshareProtectionTransaction {
        public abstract Task<Result<LinkshareProtection>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero value in the first eight bytes at cpp yields null; FromCpp just forwards here, so
        /// it can return null as well.
        /// </summary>
        internal static unsafe LinkshareProtectionTransaction FromCppOpt(std.bkl* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.ttz(cpp);
        }
        internal static unsafe LinkshareProtectionTransaction FromCpp(std.bkl* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
