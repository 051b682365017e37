/*
 * Owns one native weak pointer to a PointLocationOnCurve. The constructor creates it through
 * Module1.newWeakPointer, getValidPtr resolves it through Module1.getWeakPointerTarget, and
 * Dispose hands it to Module1.ino and then clears the field. A null field means no pointer was
 * made or it has already been released.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Autodesk.Revit
{
   internal class NativeWeakPointerOwner : IDisposable
   {
      private unsafe NativeWeakPointer* m_weakPtr;

      private unsafe void deleteWeakPointer()
      {
          try
          {
              NativeWeakPointer* weakPtr = m_weakPtr;
              if (weakPtr != null)
              {
                  Module1.ino(weakPtr, 1u);
              }
          }
          finally
          {
              // Cleared in finally so the field is null even if the native call throws, and a
              // repeated Dispose then skips the call.
              m_weakPtr = null;
          }
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
          if (disposing)
              deleteWeakPointer();
          else
          {
              deleteWeakPointer();
          }
      }

      public void Dispose()
      {
          Dispose(true);
          GC.SuppressFinalize(this);
      }

      internal unsafe NativeWeakPointerOwner()
      {
         m_weakPtr = null;
      }

      internal unsafe NativeWeakPointerOwner(global::PointLocationOnCurve* ptr)
      {
         // A null target leaves the field null, so no native weak pointer is created.
         m_weakPtr = ptr != null ? (NativeWeakPointer*)Module1.newWeakPointer(ptr) : null;
      }

      /// <summary>
      /// Null once the weak pointer is deleted or its target is gone.
      /// </summary>
      internal unsafe global::PointLocationOnCurve* getValidPtr()
      {
         NativeWeakPointer* weakPtr = m_weakPtr;
         return weakPtr != null ? (global::PointLocationOnCurve*)Module1.getWeakPointerTarget(weakPtr) : null;
      }
   }
}
