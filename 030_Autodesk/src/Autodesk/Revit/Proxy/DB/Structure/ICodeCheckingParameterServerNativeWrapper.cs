/*
 * Wrapper derived from IExternalServerNativeWrapper that also implements
 * ICodeCheckingParameterServerBase. Disposal calls the empty, overridable
 * ReleaseUnmanagedResources with the disposing flag. It then calls the base wrapper's Dispose with
 * the same flag in a finally block, so the base still runs if the hook throws.
 */
using Autodesk.Revit.Proxy.DB.ExternalService;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure;

internal class ICodeCheckingParameterServerNativeWrapper : IExternalServerNativeWrapper,
	ICodeCheckingParameterServerBase
{
	private void DisposeManaged()
	{
		ReleaseUnmanagedResources(true);
	}

	private void DisposeNative()
	{
		ReleaseUnmanagedResources(false);
	}

	protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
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
