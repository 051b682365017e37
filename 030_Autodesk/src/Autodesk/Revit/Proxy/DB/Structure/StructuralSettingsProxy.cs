/*
 * Element proxy whose Dispose passes the disposing flag to the overridable
 * ReleaseUnmanagedResources, which is empty here. It then calls ElementProxy's Dispose with the
 * same flag in a finally block, so base cleanup runs even if the hook throws.
 */
namespace Autodesk.Revit.Proxy.DB.Structure;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal class StructuralSettingsProxy : ElementProxy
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
