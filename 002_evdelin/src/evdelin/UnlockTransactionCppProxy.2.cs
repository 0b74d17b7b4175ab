using System;
using System.Runtime.InteropServices;

namespace evdelin;

internal class UnlockTransactionCppProxy : UnlockTransaction, IDisposable
{
	private readonly dbr _cppRefHandle;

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
		Dispose(true);
		GC.SuppressFinalize(this);
		// Keeps this proxy reachable until the native handle's disposal returns.
		GC.KeepAlive(this);
	}
}
