using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
  /// <summary>
  /// Owns a native weak pointer and deletes it on disposal.
  /// </summary>
  internal class NativeWeakHandle : IDisposable
  {
    /// <summary>
    /// Null after deletion, so deleteWeakPointer becomes a no-op on later calls.
    /// </summary>
    private unsafe WeakTarget* m_weakPtr;

    ~NativeWeakHandle()
    {
      // The finalizer also deletes the weak pointer, since it is native memory.
      Dispose(false);
    }

    /// <summary>
    /// The pointer is reset in a finally block, so even a failed delete is never retried.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        WeakTarget* weakPtr = m_weakPtr;
        if (weakPtr != null)
          Module1.deleteWeakTarget(weakPtr, 1u);
      }
      finally
      {
        m_weakPtr = null;
      }
    }

    /// <summary>
    /// The same path runs for disposing and for finalizing because only native memory is held.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    public void Dispose()
    {
      Dispose(true);
      // After an explicit Dispose the finalizer does not run.
      GC.SuppressFinalize(this);
    }

    internal unsafe NativeWeakHandle(global::LossFactor* ptr)
    {
      m_weakPtr = ptr != null ? (WeakTarget*)Module1.newWeakPointer(ptr) : null;
    }

    /// <summary>
    /// Null once the weak pointer is deleted or its target is gone.
    /// </summary>
    internal unsafe global::LossFactor* getValidPtr()
    {
      WeakTarget* weakPtr = m_weakPtr;
      return weakPtr != null ? (global::LossFactor*)Module1.getWeakPointerTarget(weakPtr) : null;
    }
  }
}
