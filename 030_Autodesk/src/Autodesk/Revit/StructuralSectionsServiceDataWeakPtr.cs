/*
 * Owns one native weak link to a StructuralSectionsServiceData. assign releases any current link,
 * allocates an 8-byte link, points it at the object (cast to ReferenceableClass and passed through
 * Module1.fnn) or at null, and stores it. getValidPtr validates the wrapper, reads the target and
 * validates that too.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit;

internal class StructuralSectionsServiceDataWeakPtr : IDisposable
{
	private unsafe aaf* m_weakPtr;

	internal unsafe StructuralSectionsServiceDataWeakPtr()
	{
		m_weakPtr = null;
	}

	private void DisposeManaged()
	{
		deleteWeakPointer();
	}

	private void DisposeNative()
	{
		deleteWeakPointer();
	}

	internal unsafe void assign(StructuralSectionsServiceData* pObject)
	{
		// Releases the earlier link first, so reassigning does not keep it.
		deleteWeakPointer();
		aaf* ptr = (aaf*)Module1.@new(8uL);
		bool flag = false;
		aaf* ptr2;
		try
		{
			// A null allocation is stored as null without throwing.
			if (ptr != null)
			{
				ReferenceableClass* ptr3;
				// A null object still gets a link, with a null target.
				if (pObject != null)
				{
					ptr3 = Module1.fnn((ReferenceableClass*)pObject);
				}
				else
				{
					ptr3 = null;
				}
				Module1.SetLinkTarget((ProxyLink*)ptr, ptr3);
				ptr2 = ptr;
				flag = true;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			// Frees the new block only if building or setting the target threw. m_weakPtr then
			// stays null, since the earlier release cleared it.
			if (!flag)
			{
				Module1.delete(ptr);
			}
		}
		m_weakPtr = ptr2;
	}

	internal unsafe StructuralSectionsServiceData* getValidPtr()
	{
		Module1.validateManagedInstance(m_weakPtr);
		StructuralSectionsServiceData* ptr = (StructuralSectionsServiceData*)Module1.GetLinkTarget((ProxyLink*)m_weakPtr);
		Module1.validateNativeInstance(ptr);
		return ptr;
	}

	private unsafe void deleteWeakPointer()
	{
		try
		{
			aaf* ptr3;
			aaf* ptr2 = m_weakPtr;
			if (ptr2 != null)
			{
				ptr3 = ptr2;
				void* unused = Module1.esh(ptr3, 1u);
			}
		}
		finally
		{
			// Nulled even if the release throws, so repeated disposal does nothing.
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
