/*
 * Wraps a native StructuralSectionCProfile pointer in a managed proxy. The proxy either adopts an
 * existing pointer or builds one from section values through Module1.eon. Dispose runs this
 * level's OnDestroy or OnFinalize. Then StructuralSectionColdFormedProxy.Dispose does the same for
 * its level before passing on to StructuralSectionRectangularProxy.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionCProfileProxy : StructuralSectionColdFormedProxy
	{
		internal unsafe StructuralSectionCProfileProxy(global::StructuralSectionCProfile* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionColdFormed*)@object, owned)
		{
		}

		internal unsafe StructuralSectionCProfileProxy(global::StructuralSectionCProfile* @object) : base((global::StructuralSectionColdFormed*)@object)
		{
		}

		/// <summary>
		/// All 22 doubles go to Module1.eon by position, in declaration order. A swapped pair would
		/// still compile, so any edit must keep both lists in step. The returned pointer is passed
		/// on with owned set to true.
		/// </summary>
		internal unsafe StructuralSectionCProfileProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionColdFormed*)global::Module1.eon(width, height, wallNominalThickness, wallDesignThickness, innerFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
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
		/// Declared virtual rather than override, so it hides the same-named method of
		/// StructuralSectionColdFormedProxy. OnDestroy here reaches only this slot, or a subclass
		/// override of it.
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
					base.Dispose(false);
				}
			}
		}
	}
}
