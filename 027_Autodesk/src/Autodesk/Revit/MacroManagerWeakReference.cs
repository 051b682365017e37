/*
 * Keeps a native weak link to a MacroManager, so that a managed MacroManager which does not own
 * its native object can still reach it while the native side lives. MacroManager creates one in
 * its constructor and disposes it in a finally block. Its getNativeObject asks getValidPtr for a
 * checked pointer whenever it has no owned pointer. The link is freed once, by Dispose or by the
 * finalizer, whichever comes first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using Autodesk.Revit;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;

namespace Autodesk.Revit
{
    internal class MacroManagerWeakReference : IDisposable
    {
        unsafe MacroManagerWeakLink * m_weakPtr;
        internal unsafe MacroManagerWeakReference(global::MacroManager * pNativeObject)
        {
            m_weakPtr = Module1.MacroManagerWeakLink_Create(pNativeObject);
        }
    #region IDisposable and Finalizer Implementation
        ~MacroManagerWeakReference()
        {
            Dispose(false);
        }
        private void dispose_5()
        {
            deleteWeakPointer();
        }
        private void finalizer()
        {
            deleteWeakPointer();
        }
        /// <summary>
        /// This method deletes the owned weakPointer.
        /// </summary>        
        private unsafe void deleteWeakPointer()
        {            
            // The finally clears m_weakPtr even if the delete call throws. A later call from the
            // finalizer or a second Dispose then finds null and skips the delete instead of
            // freeing the link twice.
            try
            {
                MacroManagerWeakLink * t = m_weakPtr;
                if(t != null)
                    Module1.MacroManagerWeakLink_Delete (t, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }
    #endregion
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if(disposing)
          {
            dispose_5();
          }
          else
          {
            finalizer();
          }
        }

        public void Dispose()
        {
          Dispose(true);
          System.GC.SuppressFinalize (this);
        }
        /// <summary>
        /// Validates the weak pointer and returns the native object it refers to.
        /// If either the pointer or the native object
        /// are NULL we throw an exception. The returned pointer is guaranteed to be non-NULL
        /// </summary>
        internal unsafe global::MacroManager * getValidPtr()
        {            
            // The weak link is validated before GetCachedAccessPointer reads through it, and the
            // native pointer only after it has been fetched. Swapping the order would dereference
            // a link that may already be deleted.
            Module1.validateManagedInstance (m_weakPtr);
            
            global::MacroManager * result;            
            result = (global::MacroManager *)Module1.GetCachedAccessPointer((ProxyLink *)m_weakPtr);
            
            Module1.validateNativeInstance (result);
            return result;
        }
    }
}
