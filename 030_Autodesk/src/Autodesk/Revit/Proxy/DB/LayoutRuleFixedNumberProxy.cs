/*
 * Layout rule that keeps a line count in a managed field. The constructor stores it, then throws
 * ArgumentExceptionProxy for a count of zero or less. It disposes the base part in its finally
 * block when it throws. There is no upper limit.
 */
namespace Autodesk.Revit.Proxy.DB;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

internal class LayoutRuleFixedNumberProxy : LayoutRuleProxy
{
	private int m_numberOfLines;

	private void DisposeManaged()
	{
	}

	internal unsafe LayoutRuleFixedNumberProxy(int numberOfLines)
		: base(null)
	{
		m_numberOfLines = numberOfLines;
		bool flag = false;
		try
		{
			// 1 is the smallest accepted count: 0 and -3 throw, while int.MaxValue passes.
			if (numberOfLines <= 0)
			{
				FunctionIdProxy functionId = new FunctionIdProxy("Source\\APIBeamSystemLayoutRuleProxy.cpp", 74, "Autodesk::Revit::Proxy::DB::LayoutRuleFixedNumberProxy::LayoutRuleFixedNumberProxy");
				string empty = string.Empty;
				throw new ArgumentExceptionProxy(functionId, empty, empty);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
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
}
