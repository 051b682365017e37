/*
 * Element proxy whose Dispose calls the overridable ReleaseUnmanagedResources (empty here) with
 * the disposing flag. It then calls ElementProxy's Dispose with the same flag inside a finally
 * block, so base cleanup still runs when the hook throws.
 */
namespace Autodesk.Revit.Proxy.DB;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal class BeamSystemProxy : ElementProxy
{
	private void DisposeManaged()
	{
		ReleaseUnmanagedResources(true);
	}

	private void DisposeNative()
	{
		ReleaseUnmanagedResources(false);
	}

	internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeManaged();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				DisposeNative();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
