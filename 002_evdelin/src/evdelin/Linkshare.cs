/*
 * Turns a native pointer into a Linkshare, and gives null when the first eight bytes at that
 * pointer are zero.
 */
namespace evdelin {
    public abstract class Linkshare {
        internal static unsafe Linkshare FromCppOpt(std.bkm* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.tes(cpp);
        }
        internal static unsafe Linkshare FromCpp(std.bkm* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
