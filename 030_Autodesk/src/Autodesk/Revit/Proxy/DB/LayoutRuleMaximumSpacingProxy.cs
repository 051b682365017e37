/*
 * Layout rule that keeps only a maximum spacing, with no justification. The constructor stores it,
 * then throws ArgumentExceptionProxy unless 1E-09 <= spacing < 30000, disposing the base part in
 * its finally block on that failure.
 */
namespace Autodesk.Revit.Proxy.DB;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

internal class LayoutRuleMaximumSpacingProxy : LayoutRuleProxy
{
	private double m_spacing;

	private void DisposeManaged()
	{
	}

	internal unsafe LayoutRuleMaximumSpacingProxy(double spacing)
		: base(null)
	{
		m_spacing = spacing;
		bool flag = false;
		try
		{
			// Same range as the fixed-distance rule: 1E-09 passes, while 5E-10 and 30000 throw.
			if (spacing < 1E-09 || spacing >= 30000.0)
			{
				FunctionIdProxy functionId = new FunctionIdProxy("Source\\APIBeamSystemLayoutRuleProxy.cpp", 101, "Autodesk::Revit::Proxy::DB::LayoutRuleMaximumSpacingProxy::LayoutRuleMaximumSpacingProxy");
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
