/*
 * Managed handle to a native CodeCheckingParameterServiceData that is either owned through
 * m_pOwnedObject or reached through the weak link m_wpRefObject. getNativeObject returns the owned
 * pointer when set, otherwise the weak link's validated target. Dispose(true) releases the owned
 * object and then disposes the weak link; Dispose(false) releases only the owned object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure;

internal class CodeCheckingParameterServiceDataProxy : IDisposable
{
	protected readonly CodeCheckingParameterServiceDataWeakPtr m_wpRefObject;

	protected unsafe CodeCheckingParameterServiceData* m_pOwnedObject;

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
		CodeCheckingParameterServiceData* ptr = m_pOwnedObject;
		if (ptr != null)
		{
			// When disposing, Module1.fpj runs on the object and then it is deleted here.
			// Otherwise it goes, with the document manager, to Module1.ety, but only while a Revit
			// application exists.
			if (disposing)
			{
				CodeCheckingParameterServiceData* ptr3 = ptr;
				Module1.fpj(ptr3);
				Module1.delete(ptr3);
			}
			else if (Module1.getRevitApplication() != null)
			{
				RevitApplication* application = Module1.getRevitApplication();
				Module1.ety(Module1.getDocManager(application), m_pOwnedObject);
			}
			// Cleared in both branches, even when no application exists, so a later release does
			// nothing and getNativeObject falls back to the weak link.
			m_pOwnedObject = null;
		}
	}

	protected unsafe CodeCheckingParameterServiceData* getNativeObject()
	{
		CodeCheckingParameterServiceData* ptr2 = m_pOwnedObject;
		CodeCheckingParameterServiceData* result;
		if (ptr2 != null)
		{
			result = ptr2;
		}
		else
		{
			CodeCheckingParameterServiceData* ptr = m_wpRefObject.getValidPtr();
			result = ptr;
		}
		return result;
	}

	internal unsafe CodeCheckingParameterServiceData* getNativeObjectAsCodeCheckingParameterServiceData()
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
