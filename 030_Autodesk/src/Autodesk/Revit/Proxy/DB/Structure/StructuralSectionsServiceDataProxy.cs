/*
 * Managed handle to a native StructuralSectionsServiceData that is either owned through
 * m_pOwnedObject or reached through the weak link m_wpRefObject. getNativeObject returns the owned
 * pointer when set, otherwise the weak link's validated target. Dispose(true) releases the owned
 * object and then disposes the weak link; Dispose(false) releases only the owned object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure;

internal class StructuralSectionsServiceDataProxy : IDisposable
{
	protected readonly StructuralSectionsServiceDataWeakPtr m_wpRefObject;

	protected unsafe StructuralSectionsServiceData* m_pOwnedObject;

	private void DisposeManaged()
	{
		ReleaseUnmanagedResources(true);
	}

	private void DisposeNative()
	{
		ReleaseUnmanagedResources(false);
	}

	internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		StructuralSectionsServiceData* ptr = m_pOwnedObject;
		if (ptr != null)
		{
			// When disposing, Module1.fzz runs on the object and then it is deleted here.
			// Otherwise it goes, with the document manager, to Module1.ewb, but only while a Revit
			// application exists.
			if (disposing)
			{
				StructuralSectionsServiceData* ptr3 = ptr;
				Module1.fzz(ptr3);
				Module1.delete(ptr3);
			}
			else if (Module1.getRevitApplication() != null)
			{
				RevitApplication* application = Module1.getRevitApplication();
				Module1.ewb(Module1.getDocManager(application), m_pOwnedObject);
			}
			// Cleared in both branches, even with no application, so a later release does nothing
			// and getNativeObject falls back to the weak link.
			m_pOwnedObject = null;
		}
	}

	protected unsafe StructuralSectionsServiceData* getNativeObject()
	{
		StructuralSectionsServiceData* ptr2 = m_pOwnedObject;
		StructuralSectionsServiceData* result;
		if (ptr2 != null)
		{
			result = ptr2;
		}
		else
		{
			StructuralSectionsServiceData* ptr = m_wpRefObject.getValidPtr();
			result = ptr;
		}
		return result;
	}

	internal unsafe StructuralSectionsServiceData* getNativeObjectAsStructuralSectionsServiceData()
	{
		return getNativeObject();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// The weak link is disposed in the finally block even if releasing the owned object
			// throws.
			try
			{
				ReleaseUnmanagedResources(true);
			}
			finally
			{
				((IDisposable)m_wpRefObject).Dispose();
			}
		}
		else
		{
			ReleaseUnmanagedResources(false);
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
