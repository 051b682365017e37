/*
 * Layout rule that keeps a spacing and a BeamSystemJustifyTypeProxy in managed fields. The
 * constructor stores both, then throws ArgumentExceptionProxy for a spacing outside 0 up to, but
 * not including, 30000. When it throws, the finally block disposes the base part before the
 * exception leaves the constructor.
 */
namespace Autodesk.Revit.Proxy.DB;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

internal class LayoutRuleClearSpacingProxy : LayoutRuleProxy
{
	private double m_spacing;

	private BeamSystemJustifyTypeProxy m_justifyType;

	private void DisposeManaged()
	{
	}

	internal unsafe LayoutRuleClearSpacingProxy(double spacing, BeamSystemJustifyTypeProxy justifyType)
		: base(null)
	{
		m_spacing = spacing;
		m_justifyType = justifyType;
		bool flag = false;
		try
		{
			// Zero passes here, while the fixed-distance and maximum-spacing rules need at least
			// 1E-09: 0 and 29999.9 pass, -0.1 and 30000 throw.
			if (spacing < 0.0 || spacing >= 30000.0)
			{
				FunctionIdProxy functionId = new FunctionIdProxy("Source\\APIBeamSystemLayoutRuleProxy.cpp", 129, "Autodesk::Revit::Proxy::DB::LayoutRuleClearSpacingProxy::LayoutRuleClearSpacingProxy");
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
			// The non-disposing path skips DisposeManaged and goes straight to the base.
			base.Dispose(false);
		}
	}
}
