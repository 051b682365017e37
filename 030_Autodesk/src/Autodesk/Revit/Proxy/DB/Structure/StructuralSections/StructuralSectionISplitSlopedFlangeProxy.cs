/*
 * Wraps a native StructuralSectionISplitSlopedFlange pointer, either adopting an existing one or
 * building one from hot-rolled section values through Module1.eog. Dispose follows a two-branch
 * pattern: true runs OnDestroy and false runs OnFinalize. Either way,
 * StructuralSectionHotRolledProxy.Dispose is called afterwards with the same flag.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionISplitSlopedFlangeProxy : StructuralSectionHotRolledProxy
	{
		/// <summary>
		/// The cast to StructuralSectionHotRolled* is a plain pointer conversion with no type
		/// check.
		/// </summary>
		internal unsafe StructuralSectionISplitSlopedFlangeProxy(global::StructuralSectionISplitSlopedFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionHotRolled*)@object, owned)
		{
		}

		internal unsafe StructuralSectionISplitSlopedFlangeProxy(global::StructuralSectionISplitSlopedFlange* @object) : base((global::StructuralSectionHotRolled*)@object)
		{
		}

		/// <summary>
		/// Forwards 27 doubles in declaration order: the shared geometry and section properties,
		/// then clearWebHeight, webToeOfFillet, boltSpacing and boltDiameter. The resulting pointer
		/// is passed on with owned true.
		/// </summary>
		internal unsafe StructuralSectionISplitSlopedFlangeProxy(double width, double height, double flangeThickness, double webThickness, double webFillet, double flangeFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double clearWebHeight, double webToeOfFillet, double boltSpacing, double boltDiameter) : base((global::StructuralSectionHotRolled*)global::Module1.eog(width, height, flangeThickness, webThickness, webFillet, flangeFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, clearWebHeight, webToeOfFillet, boltSpacing, boltDiameter), true)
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
		/// A no-op at this level; OnDestroy and OnFinalize differ only in the flag they pass it.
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
					// Runs even if OnFinalize throws, and passes false on so the lower levels also
					// take their finalizer branch.
					base.Dispose(false);
				}
			}
		}
	}
}
