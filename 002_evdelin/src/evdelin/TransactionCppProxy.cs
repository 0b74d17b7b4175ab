/*
 * A Transaction that owns a handle and releases it when Dispose is called.
 */
using System;
using System.Runtime.InteropServices;

namespace evdelin;

internal class TransactionCppProxy : Transaction, IDisposable
{
	private readonly dai _cppRefHandle;

	public void NoOp()
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only an explicit Dispose call releases the handle; the false path does nothing.
		if (disposing)
		{
			((IDisposable)_cppRefHandle).Dispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
