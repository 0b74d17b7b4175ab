using System;
using System.Runtime.InteropServices;

namespace evdelin;

internal class UtilsCppProxy : Utils, IDisposable
{
	private readonly det _cppRefHandle;

	public void Release()
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			((IDisposable)_cppRefHandle).Dispose();
		}
	}

	public void Dispose()
	{
		// Only the disposing path releases the native handle; a finalizer would not reach it.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
