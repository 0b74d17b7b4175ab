/*
 * Maps a native pointer to a Migration, and returns null when the first eight bytes at it are
 * zero.
 */
namespace evdelin {
    public abstract class Migration {
        internal static unsafe Migration FromCppOpt(std.bze* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.ujb(cpp);
        }
        internal static unsafe Migration FromCpp(std.bze* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
