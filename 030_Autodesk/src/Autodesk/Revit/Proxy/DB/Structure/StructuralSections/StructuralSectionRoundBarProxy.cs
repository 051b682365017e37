/*
 * Wraps a native StructuralSectionRoundBar pointer as a StructuralSectionRoundProxy, adopting an
 * existing pointer or creating one from 18 section values through Module1.eoj. Dispose runs this
 * class's hook for the given flag and then the base Dispose with that flag.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionRoundBarProxy : StructuralSectionRoundProxy
	{
		/// <summary>
		/// The cast to StructuralSectionRound* is not checked, and owned is passed through as
		/// given.
		/// </summary>
		internal unsafe StructuralSectionRoundBarProxy(global::StructuralSectionRoundBar* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRound*)@object, owned)
		{
		}

		internal unsafe StructuralSectionRoundBarProxy(global::StructuralSectionRoundBar* @object) : base((global::StructuralSectionRound*)@object)
		{
		}

		/// <summary>
		/// diameter alone describes the shape; the remaining 17 values are the shared section
		/// properties, forwarded by position with owned true.
		/// </summary>
		internal unsafe StructuralSectionRoundBarProxy(double diameter, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionRound*)global::Module1.eoj(diameter, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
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

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// true takes the OnDestroy branch and false the OnFinalize branch; both end in
			// base.Dispose with the same flag.
			if (disposing)
			{
				try
				{
					this.OnDestroy();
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
					this.OnFinalize();
				}
				finally
				{
					// Runs even if OnFinalize throws.
					base.Dispose(false);
				}
			}
		}
	}
}
