/*
 * Wraps a native StructuralSectionIWelded pointer as a proxy that derives directly from
 * StructuralSectionRectangularProxy. It is created either from an existing pointer or from 25
 * section values via Module1.eok. Disposal calls this level's release hook and then the base
 * Dispose.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionIWeldedProxy : StructuralSectionRectangularProxy
	{
		/// <summary>
		/// Hands owned to the base unchanged; this class keeps no pointer or field of its own.
		/// </summary>
		internal unsafe StructuralSectionIWeldedProxy(global::StructuralSectionIWelded* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRectangular*)@object, owned)
		{
		}

		internal unsafe StructuralSectionIWeldedProxy(global::StructuralSectionIWelded* @object) : base((global::StructuralSectionRectangular*)@object)
		{
		}

		/// <summary>
		/// Top and bottom flanges each take a separate thickness and width, followed by
		/// webThickness and webHeight. The order must match Module1.eok exactly, because every
		/// argument is a double and a swap would still compile.
		/// </summary>
		internal unsafe StructuralSectionIWeldedProxy(double width, double height, double topFlangeThickness, double topFlangeWidth, double bottomFlangeThickness, double bottomFlangeWidth, double webThickness, double webHeight, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionRectangular*)global::Module1.eok(width, height, topFlangeThickness, topFlangeWidth, bottomFlangeThickness, bottomFlangeWidth, webThickness, webHeight, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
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
			// In the standard dispose pattern, true comes from an explicit Dispose call and false
			// from a finalizer.
			if (disposing)
			{
				try
				{
					this.OnDestroy();
				}
				finally
				{
					// Called from finally, so StructuralSectionRectangularProxy still disposes
					// before any exception from OnDestroy propagates.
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
