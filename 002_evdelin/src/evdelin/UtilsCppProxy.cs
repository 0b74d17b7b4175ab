/*
 * A Utils that owns a handle and releases it when Dispose is called.
 */
using System;
using System.Runtime.InteropServices;

namespace evdelin;

internal class UtilsCppProxy : Utils, IDisposable
{
	private readonly det _cppRefHandle;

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

	/// <summary>
	/// Each call disposes the handle again, because no flag records an earlier call.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
