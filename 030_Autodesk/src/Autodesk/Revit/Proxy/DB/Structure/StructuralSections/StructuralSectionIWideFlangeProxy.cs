/*
 * Wraps a native StructuralSectionIWideFlange pointer as a StructuralSectionHotRolledProxy. It
 * takes either an existing pointer or creates one from 29 section values through Module1.eoh. Each
 * Dispose call first runs this class's release hook for its flag, then hands the same flag to the
 * base class.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionIWideFlangeProxy : StructuralSectionHotRolledProxy
	{
		/// <summary>
		/// The pointer is reinterpreted as StructuralSectionHotRolled* without any check, so a
		/// pointer to another section type would pass unnoticed.
		/// </summary>
		internal unsafe StructuralSectionIWideFlangeProxy(global::StructuralSectionIWideFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionHotRolled*)@object, owned)
		{
		}

		internal unsafe StructuralSectionIWideFlangeProxy(global::StructuralSectionIWideFlange* @object) : base((global::StructuralSectionHotRolled*)@object)
		{
		}

		/// <summary>
		/// Unlike the split sloped-flange form, there is no flangeFillet. The tail adds
		/// flangeToeOfFillet plus two more bolt spacings before boltDiameter, and every position
		/// must line up with Module1.eoh.
		/// </summary>
		internal unsafe StructuralSectionIWideFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double flangeToeOfFillet, double webToeOfFillet, double boltSpacing, double boltSpacingTwoRows, double boltSpacingBetweenRows, double boltDiameter) : base((global::StructuralSectionHotRolled*)global::Module1.eoh(width, height, flangeThickness, webThickness, webFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, flangeToeOfFillet, webToeOfFillet, boltSpacing, boltSpacingTwoRows, boltSpacingBetweenRows, boltDiameter), true)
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
		/// Internal, virtual and empty: only a subclass override can make this level release
		/// anything.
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
					// Placed in finally so that an exception from OnDestroy never skips base
					// disposal.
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
