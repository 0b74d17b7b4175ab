/*
 * Abstract handle for an asynchronous linkshare creation that can be awaited, cancelled or watched
 * for progress; FromCpp and FromCppOpt both map a native pointer to an instance, or to null when
 * its first eight bytes are zero.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class LinkshareCreationTransaction {
        public abstract Task<Result<LinkshareCreationResult>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        internal static unsafe LinkshareCreationTransaction FromCppOpt(std.bkj* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.thb(cpp);
        }
        internal static unsafe LinkshareCreationTransaction FromCpp(std.bkj* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
