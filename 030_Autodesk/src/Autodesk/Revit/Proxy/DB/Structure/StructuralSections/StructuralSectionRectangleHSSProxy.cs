/*
 * Wraps a native StructuralSectionRectangleHSS pointer as a StructuralSectionRectangularProxy,
 * adopting a given pointer or building one from 23 section values via Module1.eol. Dispose runs
 * this class's OnDestroy or OnFinalize, then the base Dispose with the same flag.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionRectangleHSSProxy : StructuralSectionRectangularProxy
	{
		/// <summary>
		/// The cast to StructuralSectionRectangular* is unchecked, so the caller must ensure the
		/// pointer really refers to a RectangleHSS object.
		/// </summary>
		internal unsafe StructuralSectionRectangleHSSProxy(global::StructuralSectionRectangleHSS* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRectangular*)@object, owned)
		{
		}

		internal unsafe StructuralSectionRectangleHSSProxy(global::StructuralSectionRectangleHSS* @object) : base((global::StructuralSectionRectangular*)@object)
		{
		}

		/// <summary>
		/// Wall thickness comes as nominal and design values and the fillets as inner and outer.
		/// These six dimensions precede the shared section properties, and all are positional
		/// doubles passed straight to Module1.eol, with owned true.
		/// </summary>
		internal unsafe StructuralSectionRectangleHSSProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double outerFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionRectangular*)global::Module1.eol(width, height, wallNominalThickness, wallDesignThickness, innerFillet, outerFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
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
		/// Does nothing at this level; both OnDestroy and OnFinalize end here.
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
					// Sits in finally so StructuralSectionRectangularProxy still disposes if
					// OnDestroy throws.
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
