using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


using Autodesk.Revit;


namespace Autodesk.Revit.DB.Macros
{
    public partial class MacroModule
    :
        IEnumerable<  Autodesk.Revit.DB.Macros.Macro >
        ,
        IDisposable
    {
        readonly Autodesk.Revit.MacroModuleWeakReference m_wpRefObject;
        unsafe global::MacroModule * m_pOwnedObject; // one or the other is valid. Not both simultaneously at any time.
    #region IDisposable and Finalizer Implementation
        ~MacroModule()
        {
            Dispose(false);
        }
        private void dispose_10()
        {
            // first clean up the unmanaged resources
            ReleaseUnmanagedResources(true);
        }
        private void finalizer()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// This method deletes/releases owned unmanaged resources and is shared by the Dispose and Finalize methods.
        /// </summary>
        protected unsafe virtual void ReleaseUnmanagedResources(bool disposing)
        {
            global::MacroModule * tempPtr = m_pOwnedObject;
            if(tempPtr != null)
            {
                if(disposing)
                {
                    // called via myClass.Dispose(). 
                    // OK to call any graph of Objects owned by this class.
                    global::MacroModule * valPtr = tempPtr;
                    Module1.MacroModule_Dispose (valPtr);
                    Module1.delete (valPtr);
                }
                else
                {
                    // called via finalizer - only delete this classes owned unmanaged Objects

                    if(Module1.GetRevitApplication ()!=null) {
                        RevitApplication * revitAppPtr = Module1.GetRevitApplication ();
                        tempPtr = m_pOwnedObject;
                        Module1.MacroModule_Release(Module1.ToRevitListener(revitAppPtr ),tempPtr);

                    }

                    // else if it's null it's likely that all unmanaged memory has already been freed anyhow.
                }
                m_pOwnedObject = null;                
            }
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
        /// Gets an iterator to allow iteration across the macro objects in this macroModule.
        /// </summary>
        public virtual IEnumerator<Macro> GetEnumerator()
        {
            MacroModuleIterator iterator = GetMacroModuleIteratorInternal ();
            iterator.SetReferenceToMacroModule(this);
            return iterator;
        }

        /// <summary>
        /// Gets an iterator to allow iteration across the macro objects in this macroModule.
        /// </summary>
        public MacroModuleIterator GetMacroModuleIterator()
        {
            MacroModuleIterator iterator = GetMacroModuleIteratorInternal ();
            iterator.SetReferenceToMacroModule(this);
            return iterator;
        }


        protected unsafe global::MacroModule * getNativeObject()
        {  
            global::MacroModule * nativeObject = m_pOwnedObject;  // typical case when it's a mine (value) type.
            if(nativeObject == null)
            {// then this is a handle type that uses a weak pointer to the Native Object.
                // this call tests if the weak pointer is still valid and throws an exception if it's not.
            nativeObject = m_wpRefObject.getValidPtr();
            }
            return nativeObject;
        }

        internal unsafe global::MacroModule * getNativeObjectAsMacroModule()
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
              dispose_10();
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

        internal unsafe MacroModule(global::MacroModule * pNativeObject)
        {
            m_wpRefObject = new Autodesk.Revit.MacroModuleWeakReference(pNativeObject);
        }
        /// <summary>
        /// The name of the module.
        /// </summary>
        public unsafe string Name
        {
            get { return Module1.MacroModule_GetName(getNativeObject()); }
        }
        internal unsafe MacroModuleIterator GetMacroModuleIteratorInternal()
        {
            return new MacroModuleIterator(Module1.MacroModule_CreateIterator(getNativeObject()));
        }
    }
}
