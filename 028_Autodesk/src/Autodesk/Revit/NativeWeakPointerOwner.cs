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
          // The field is nulled in finally, so a second dispose, or a throwing native call, never
          // releases the same pointer twice.
          try
          {
              NativeWeakPointer* weakPtr = m_weakPtr;
              if (weakPtr != null)
              {
                  // Native release of the weak pointer; the 1u argument is passed as given.
                  Module1.ino(weakPtr, 1u);
              }
          }
          finally
          {
              m_weakPtr = null;
          }
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
          // Both paths release the pointer, so finalization also frees it.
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
          // After an explicit dispose the pointer is already null, so finalization is not needed.
          GC.SuppressFinalize(this);
      }

      internal unsafe NativeWeakPointerOwner()
      {
         m_weakPtr = null;
      }
   }
}
