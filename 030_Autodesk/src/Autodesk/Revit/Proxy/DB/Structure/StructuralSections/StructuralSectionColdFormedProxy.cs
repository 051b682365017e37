/*
 * Forms the middle layer of the cold-formed proxy chain. It adopts a StructuralSectionColdFormed
 * pointer and, on Dispose, runs its own release step before
 * StructuralSectionRectangularProxy.Dispose.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	class StructuralSectionColdFormedProxy : StructuralSectionRectangularProxy
	{
		internal unsafe StructuralSectionColdFormedProxy(global::StructuralSectionColdFormed* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((global::StructuralSectionRectangular*)@object, owned)
		{
		}

		/// <summary>
		/// Leaves the owned flag to whatever the base constructor defaults to.
		/// </summary>
		internal unsafe StructuralSectionColdFormedProxy(global::StructuralSectionColdFormed* @object) : base((global::StructuralSectionRectangular*)@object)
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
		/// Empty, so this level frees nothing itself.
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
					// Base disposal sits in finally, so an exception from OnDestroy cannot skip
					// it.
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
