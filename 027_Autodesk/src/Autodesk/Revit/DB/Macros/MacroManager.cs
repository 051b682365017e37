using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


using Autodesk.Revit;


namespace Autodesk.Revit.DB.Macros
{
    public partial class MacroManager
    :
        IEnumerable<  Autodesk.Revit.DB.Macros.MacroModule >
        ,
        IDisposable
    {
        readonly Autodesk.Revit.MacroManagerWeakReference m_wpRefObject;
        unsafe global::MacroManager * m_pOwnedObject; // one or the other is valid. Not both simultaneously at any time.
    #region IDisposable and Finalizer Implementation
        ~MacroManager()
        {
            Dispose(false);
        }
        private void dispose_9()
        {
            // first clean up the unmanaged resources
            ReleaseUnmanagedResources(true);
        }
        private void finalizer()
        {
            ReleaseUnmanagedResources(false);
        }
    #endregion
        internal virtual IEnumerator GetBasicIEnumerator()
        {// from non-generic IEnumerable interface
          return GetEnumerator();  // just call the derived type version.
        }

        IEnumerator IEnumerable.GetEnumerator()
        {// from non-generic IEnumerable interface
          return this.GetBasicIEnumerator();
        }

        /// <summary>
        /// Gets an iterator to allow iteration across the macroModule objects in this macroManager.
        /// </summary>
        public virtual IEnumerator<MacroModule> GetEnumerator()
        {
            MacroManagerIterator iterator = GetMacroManagerIteratorInternal ();
            iterator.SetReferenceToMacroManager(this);
            return iterator;
        }

        /// <summary>
        /// Gets an iterator to allow iteration across the macroModule objects in this macroManager.
        /// </summary>
        public MacroManagerIterator GetMacroManagerIterator()
        {
            MacroManagerIterator iterator = GetMacroManagerIteratorInternal ();
            iterator.SetReferenceToMacroManager(this);
            return iterator;
        }


        protected unsafe global::MacroManager * getNativeObject()
        {  
            global::MacroManager * nativeObject = m_pOwnedObject;  // typical case when it's a mine (value) type.
            if(nativeObject == null)
            {// then this is a handle type that uses a weak pointer to the Native Object.
                // this call tests if the weak pointer is still valid and throws an exception if it's not.
            nativeObject = m_wpRefObject.getValidPtr();
            }
            return nativeObject;
        }

        internal unsafe global::MacroManager * getNativeObjectAsMacroManager()
        {
            return getNativeObject();
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if(disposing)
          {
            try
            {
              dispose_9();
            }
            finally
            {
              m_wpRefObject.Dispose();
            }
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

        internal unsafe MacroManager(global::MacroManager * pNativeObject)
        {
            m_wpRefObject = new Autodesk.Revit.MacroManagerWeakReference(pNativeObject);
        }
        /// <summary>
        /// This method deletes/releases owned unmanaged resources and is shared by the Dispose and Finalize methods.
        /// </summary>
        protected unsafe virtual void ReleaseUnmanagedResources(bool disposing)
        {
            global::MacroManager * tempPtr = m_pOwnedObject;
            if(tempPtr != null)
            {
                if(disposing)
                {
                    Module1.delete (tempPtr);
                }
                m_pOwnedObject = null;
            }
        }
        internal unsafe MacroManagerIterator GetMacroManagerIteratorInternal()
        {
            return new MacroManagerIterator(Module1.MacroManager_CreateIterator(getNativeObject()));
        }
    }
}
