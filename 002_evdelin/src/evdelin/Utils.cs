/*
 * Turns a native pointer into a Utils instance, or null.
 */
namespace evdelin;

public abstract class Utils
{
	internal unsafe static Utils FromCppOpt(std.dev* cpp)
	{
		// Reads the first 8 bytes at cpp; zero means no object.
		if (*(long*)cpp == 0L)
		{
			return null;
		}
		return Module1.xax(cpp);
	}

	/// <summary>
	/// Forwards to FromCppOpt, so it can return null as well.
	/// </summary>
	internal unsafe static Utils FromCpp(std.dev* cpp)
	{
		return FromCppOpt(cpp);
	}
}
