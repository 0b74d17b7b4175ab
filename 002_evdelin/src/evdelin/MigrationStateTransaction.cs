/*
 * Abstract asynchronous MigrationState query that can be awaited, cancelled or watched for
 * progress.
 */
using System.Threading.Tasks;

namespace evdelin {
    public abstract class MigrationStateTransaction {
        public abstract Task<Result<MigrationState>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(ProgressListener listener);
        /// <summary>
        /// A zero first eight bytes at cpp gives null; otherwise the pointer goes to Module1.ule to
        /// build the instance.
        /// </summary>
        internal static unsafe MigrationStateTransaction FromCppOpt(std.bzd* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.ule(cpp);
        }
        internal static unsafe MigrationStateTransaction FromCpp(std.bzd* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
