/*
 * Wraps a native StructuralSectionRectangularBar pointer as a StructuralSectionRectangularProxy,
 * created from an existing pointer or from 19 section values through Module1.eoi. Disposal runs
 * this level's empty release hook and then the base Dispose.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionRectangularBarProxy : StructuralSectionRectangularProxy
	{
		internal unsafe StructuralSectionRectangularBarProxy(global::StructuralSectionRectangularBar* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRectangular*)@object, owned)
		{
		}

		/// <summary>
		/// Ownership is left to the base constructor's default.
		/// </summary>
		internal unsafe StructuralSectionRectangularBarProxy(global::StructuralSectionRectangularBar* @object) : base((global::StructuralSectionRectangular*)@object)
		{
		}

		/// <summary>
		/// Only width and height describe the shape, with no wall or flange values. The other 17
		/// are the section properties shared by every value-based constructor in these proxies,
		/// forwarded in order with owned true.
		/// </summary>
		internal unsafe StructuralSectionRectangularBarProxy(double width, double height, double centroidHorizontal, double centroidVertical, double principalAxesAngle, double sectionArea, double perimeter, double nominalWeight, double momentOfInertiaStrongAxis, double momentOfInertiaWeakAxis, double elasticModulusStrongAxis, double elasticModulusWeakAxis, double plasticModulusStrongAxis, double plasticModulusWeakAxis, double torsionalMomentOfInertia, double torsionalModulus, double warpingConstant, double shearAreaStrongAxis, double shearAreaWeakAxis) : base((global::StructuralSectionRectangular*)global::Module1.eoi(width, height, centroidHorizontal, centroidVertical, principalAxesAngle, sectionArea, perimeter, nominalWeight, momentOfInertiaStrongAxis, momentOfInertiaWeakAxis, elasticModulusStrongAxis, elasticModulusWeakAxis, plasticModulusStrongAxis, plasticModulusWeakAxis, torsionalMomentOfInertia, torsionalModulus, warpingConstant, shearAreaStrongAxis, shearAreaWeakAxis), true)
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
					// Inside finally, so an exception from OnDestroy cannot skip base disposal.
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
					// Passes false on so each base level also takes its finalizer branch.
					base.Dispose(false);
				}
			}
		}
	}
}
