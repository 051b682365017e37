/*
 * Wraps a native StructuralSectionLAngle pointer as a StructuralSectionHotRolledProxy, either
 * adopting a given pointer or creating one from 28 section values through Module1.eoe. Disposal is
 * layered: this class's hook runs first, then the base class's Dispose with the same flag.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionLAngleProxy : StructuralSectionHotRolledProxy
	{
		internal unsafe StructuralSectionLAngleProxy(global::StructuralSectionLAngle* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionHotRolled*)@object, owned)
		{
		}

		/// <summary>
		/// The one-argument form leaves ownership to the base constructor's default.
		/// </summary>
		internal unsafe StructuralSectionLAngleProxy(global::StructuralSectionLAngle* @object) : base((global::StructuralSectionHotRolled*)@object)
		{
		}

		/// <summary>
		/// Bolt data is split by leg: two spacings for the longer flange, one for the shorter, then
		/// one diameter per flange. A mix-up among these five doubles would compile silently, so
		/// their order must match Module1.eoe.
		/// </summary>
		internal unsafe StructuralSectionLAngleProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double flangeFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double boltSpacing1LongerFlange, double boltSpacing2LongerFlange, double boltSpacingShorterFlange, double boltDiameterLongerFlange, double boltDiameterShorterFlange) : base((global::StructuralSectionHotRolled*)global::Module1.eoe(width, height, flangeThickness, webThickness, webFillet, flangeFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, boltSpacing1LongerFlange, boltSpacing2LongerFlange, boltSpacingShorterFlange, boltDiameterLongerFlange, boltDiameterShorterFlange), true)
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
			// In the standard dispose pattern, true means an explicit Dispose call. False means a
			// finalizer is running, and other managed objects may already have been finalized.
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
					// Reached even when OnFinalize throws.
					base.Dispose(false);
				}
			}
		}
	}
}
