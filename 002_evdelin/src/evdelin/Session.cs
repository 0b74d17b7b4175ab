/*
 * Maps a native pointer to a Session, and returns null when the first eight bytes at it are zero.
 */
namespace evdelin {
    public abstract class Session {
        internal static unsafe Session FromCppOpt(std.coi* cpp) {
            if (*(long*)cpp == 0) {
                return null;
            }
            return Module1.vre(cpp);
        }
        internal static unsafe Session FromCpp(std.coi* cpp) {
            return FromCppOpt(cpp);
        }
    }
}
