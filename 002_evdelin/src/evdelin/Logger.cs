/*
 * Declares the abstract LoggerSink callback, which receives a level, thread id, timestamp and
 * message for each entry, and Logger, whose FromCppOpt maps a native pointer to an instance, or to
 * null when its first eight bytes are zero.
 */
using System.Runtime.CompilerServices;

namespace evdelin {
    public abstract partial class LoggerSink {
        public abstract void Log(LoggerLevel level, long threadId, long timestamp, string message);
        
        internal static unsafe LoggerSink FromCpp(std.bxl* cpp) {
            return FromCppOpt(cpp);
        }
    }
    public abstract class Logger {
        internal static unsafe Logger FromCppOpt(std.bxm* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.ufs(cpp);
        }
        
        internal static unsafe Logger FromCpp(std.bxm* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
