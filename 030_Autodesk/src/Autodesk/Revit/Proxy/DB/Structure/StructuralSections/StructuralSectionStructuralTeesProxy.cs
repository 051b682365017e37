/*
 * Wraps a native StructuralSectionStructuralTees pointer as a StructuralSectionHotRolledProxy,
 * adopting an existing pointer or creating one from 26 section values through Module1.eof.
 * Disposal is layered: this class's hook runs, then the base Dispose with the same flag, even if
 * the hook throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionStructuralTeesProxy : StructuralSectionHotRolledProxy
	{
		/// <summary>
		/// A plain pointer cast to StructuralSectionHotRolled* with no type check; owned passes
		/// through unchanged.
		/// </summary>
		internal unsafe StructuralSectionStructuralTeesProxy(global::StructuralSectionStructuralTees* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionHotRolled*)@object, owned)
		{
		}

		internal unsafe StructuralSectionStructuralTeesProxy(global::StructuralSectionStructuralTees* @object) : base((global::StructuralSectionHotRolled*)@object)
		{
		}

		/// <summary>
		/// Uses the same leading geometry as the split sloped-flange shape, but the tail is
		/// boltSpacing, boltSpacingWeb and boltDiameter. All 26 doubles go to Module1.eof in
		/// declaration order, and the result is passed with owned true.
		/// </summary>
		internal unsafe StructuralSectionStructuralTeesProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double flangeFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double boltSpacing, double boltSpacingWeb, double boltDiameter) : base((global::StructuralSectionHotRolled*)global::Module1.eof(width, height, flangeThickness, webThickness, webFillet, flangeFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, boltSpacing, boltSpacingWeb, boltDiameter), true)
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
		/// A no-op here, so neither dispose branch frees anything at this level.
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
					// Reached even when OnFinalize throws, carrying false down the chain.
					base.Dispose(false);
				}
			}
		}
	}
}
