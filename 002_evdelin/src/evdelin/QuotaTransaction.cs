/*
 * Abstract asynchronous Quota request that can be awaited, cancelled or watched for progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class QuotaTransaction {
        public abstract Task<Result<Quota>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero in the first eight bytes at cpp yields null; any other value hands the pointer to
        /// Module1.vac.
        /// </summary>
        internal static unsafe QuotaTransaction FromCppOpt(std.chp* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.vac(cpp);
        }
        internal static unsafe QuotaTransaction FromCpp(std.chp* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
