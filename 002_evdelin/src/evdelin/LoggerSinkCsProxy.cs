/*
 * An opaque value type fixed by its layout attribute to 32 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace evdelin;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct LoggerSinkCsProxy
{
	private long _handle;
}
