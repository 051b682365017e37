/*
 * Wraps a native StructuralSectionRoundHSS pointer as a StructuralSectionRoundProxy, adopting an
 * existing pointer or building one from 20 section values via Module1.eom. Dispose runs this
 * level's OnDestroy or OnFinalize and then the base Dispose from a finally block.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionRoundHSSProxy : StructuralSectionRoundProxy
	{
		internal unsafe StructuralSectionRoundHSSProxy(global::StructuralSectionRoundHSS* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRound*)@object, owned)
		{
		}

		/// <summary>
		/// The pointer cast is unchecked, and ownership follows the base constructor's default.
		/// </summary>
		internal unsafe StructuralSectionRoundHSSProxy(global::StructuralSectionRoundHSS* @object) : base((global::StructuralSectionRound*)@object)
		{
		}

		/// <summary>
		/// diameter plus the nominal and design wall thickness come before the 17 shared section
		/// properties. Since all are doubles, their order has to match Module1.eom by hand. The new
		/// pointer goes to the base with owned true.
		/// </summary>
		internal unsafe StructuralSectionRoundHSSProxy(double diameter, double wallNominalThickness, double wallDesignThickness, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionRound*)global::Module1.eom(diameter, wallNominalThickness, wallDesignThickness, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
		{
		}

		private void OnDestroy()
		{
			ReleaseUnmanagedResources(true);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		/// <summary>
		/// Empty; the flag tells an override which Dispose branch reached it.
		/// </summary>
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
					this.OnDestroy();
				}
				finally
				{
					// Sits in finally so base disposal still happens after an exception in
					// OnDestroy.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
