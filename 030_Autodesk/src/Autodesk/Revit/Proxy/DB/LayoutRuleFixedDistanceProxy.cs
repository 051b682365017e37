/*
 * Layout rule that keeps a fixed spacing and a BeamSystemJustifyTypeProxy in managed fields. The
 * constructor stores both, then throws ArgumentExceptionProxy unless 1E-09 <= spacing < 30000,
 * disposing the base part in its finally block when it throws. Dispose adds only an empty managed
 * step before the base disposal.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB;

internal class LayoutRuleFixedDistanceProxy : LayoutRuleProxy
{
	private double m_spacing;

	private BeamSystemJustifyTypeProxy m_justifyType;

	private void DisposeManaged()
	{
	}

	internal unsafe LayoutRuleFixedDistanceProxy(double spacing, BeamSystemJustifyTypeProxy justifyType)
		: base(null)
	{
		m_spacing = spacing;
		m_justifyType = justifyType;
		bool flag = false;
		try
		{
			// The 1E-09 floor rejects zero and negatives: 0.5 passes, while 0 and 30000 both
			// throw.
			if (spacing < 1E-09 || spacing >= 30000.0)
			{
				FunctionIdProxy functionId = new FunctionIdProxy("Source\\APIBeamSystemLayoutRuleProxy.cpp", 35, "Autodesk::Revit::Proxy::DB::LayoutRuleFixedDistanceProxy::LayoutRuleFixedDistanceProxy");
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
