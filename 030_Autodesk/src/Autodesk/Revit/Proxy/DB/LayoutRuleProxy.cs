/*
 * Abstract base of the layout rule proxies. The constructor passes its native pointer straight to
 * APIObjectProxy, and Dispose runs an empty managed step before always forwarding to the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal abstract class LayoutRuleProxy : APIObjectProxy
{
	private void DisposeManaged()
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
			base.Dispose(false);
		}
	}

	/// <summary>
	/// Private protected, so only derived classes in this assembly can construct it.
	/// </summary>
	private protected unsafe LayoutRuleProxy(void* pVoid)
		: base(pVoid)
	{
	}
}
