/*
 * Wraps a native StructuralSectionCProfileWithLips pointer in a managed proxy. The proxy either
 * adopts an existing pointer or creates one from section values via Module1.eoo. Its Dispose
 * handles only its own level and then defers to StructuralSectionColdFormedProxy.Dispose, so
 * cleanup runs from the most derived level toward the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionCProfileWithLipsProxy : StructuralSectionColdFormedProxy
	{
		/// <summary>
		/// The pointer cast is unchecked, so the caller must pass a pointer to an actual
		/// CProfileWithLips object; nothing verifies the type.
		/// </summary>
		internal unsafe StructuralSectionCProfileWithLipsProxy(global::StructuralSectionCProfileWithLips* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionColdFormed*)@object, owned)
		{
		}

		internal unsafe StructuralSectionCProfileWithLipsProxy(global::StructuralSectionCProfileWithLips* @object) : base((global::StructuralSectionColdFormed*)@object)
		{
		}

		/// <summary>
		/// Takes the same 22 values as the plain C profile plus lipLength as the 23rd, all
		/// forwarded by position. The new pointer is passed to the base with owned true.
		/// </summary>
		internal unsafe StructuralSectionCProfileWithLipsProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis, double lipLength) : base((global::StructuralSectionColdFormed*)global::Module1.eoo(width, height, wallNominalThickness, wallDesignThickness, innerFillet, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis, lipLength), true)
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
			if (disposing)
			{
				try
				{
					this.OnDestroy();
				}
				finally
				{
					// Sits in finally, so the base level is disposed even if OnDestroy throws; the
					// exception then propagates after base.Dispose(true) returns.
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
