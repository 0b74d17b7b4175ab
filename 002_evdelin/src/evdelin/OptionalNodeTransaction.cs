/*
 * Abstract managed view of an asynchronous operation that yields a Result of Node, can be
 * cancelled and reports progress to listeners; FromCppOpt turns native pointers into proxies, with
 * an empty pointer giving null.
 */
namespace evdelin
{
    public abstract class OptionalNodeTransaction
    {
        public abstract System.Threading.Tasks.Task<evdelin.Result<evdelin.Node>> Result();
        public abstract void Cancel();
        public abstract void AttachProgressListener(evdelin.ProgressListener listener);
        internal static unsafe evdelin.OptionalNodeTransaction FromCppOpt(std.OptionalNodeTransactionPtr* cpp)
        {
            // The pointer object's first 8 bytes are read as a long, and zero means it holds
            // nothing.
            if (*(long*)cpp == 0)
            {
                return null;
            }

            return evdelin.CppInterop.CreateOptionalNodeTransactionProxy(cpp);
        }

        internal static unsafe evdelin.OptionalNodeTransaction FromCpp(std.OptionalNodeTransactionPtr* cpp)
        {
            return evdelin.OptionalNodeTransaction.FromCppOpt(cpp);
        }

        public OptionalNodeTransaction()
        {
        }
    }
}
