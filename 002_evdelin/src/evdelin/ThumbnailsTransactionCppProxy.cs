/*
 * A ThumbnailsTransaction that holds a handle and releases it through the standard Dispose
 * pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace evdelin;

internal class ThumbnailsTransactionCppProxy : ThumbnailsTransaction, IDisposable
{
	private readonly cte _cppRefHandle;

	public void NoOp()
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			((IDisposable)_cppRefHandle).Dispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		// Keeps this object reachable until disposal has run to its end.
		GC.KeepAlive(this);
	}
}
