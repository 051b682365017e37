/*
 * Holds a native weak link to a CodeCheckingParameterServiceData. getValidPtr validates the
 * wrapper, reads the link's target and validates that target before returning it. Every disposal
 * path releases the link through deleteWeakPointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit;

internal class CodeCheckingParameterServiceDataWeakPtr : IDisposable
{
	private unsafe zw* m_weakPtr;

	private void DisposeManaged()
	{
		deleteWeakPointer();
	}

	private void DisposeNative()
	{
		deleteWeakPointer();
	}

	internal unsafe CodeCheckingParameterServiceData* getValidPtr()
	{
		Module1.validateManagedInstance(m_weakPtr);
		CodeCheckingParameterServiceData* ptr = (CodeCheckingParameterServiceData*)Module1.GetLinkTarget((ProxyLink*)m_weakPtr);
		Module1.validateNativeInstance(ptr);
		return ptr;
	}

	private unsafe void deleteWeakPointer()
	{
		try
		{
			zw* ptr3;
			zw* ptr2 = m_weakPtr;
			if (ptr2 != null)
			{
				ptr3 = ptr2;
				void* unused = Module1.esg(ptr3, 1u);
			}
		}
		finally
		{
			// Cleared even if the release throws, so later calls see null and do nothing.
			m_weakPtr = null;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			deleteWeakPointer();
			return;
		}
		deleteWeakPointer();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
