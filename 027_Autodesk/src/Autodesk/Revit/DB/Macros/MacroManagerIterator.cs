using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


using Autodesk.Revit;


namespace Autodesk.Revit.DB.Macros
{
    public partial class MacroManagerIterator
    :
        IEnumerator< Autodesk.Revit.DB.Macros.MacroModule >
    {
        MacroManager m_referenceToMacroManager;
        unsafe global::MacroManagerIterator* m_pOwnedObject;
    #region IDisposable and Finalizer Implementation
        ~MacroManagerIterator()
        {
            Dispose(false);
        }
        private void dispose_1()
        {
            // first clean up the unmanaged resources
            ReleaseUnmanagedResources(true);
            // then the managed resources -- none in this case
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
            global::MacroManagerIterator * tempPtr = m_pOwnedObject;
            if(tempPtr != null)
            {
                if(disposing)
                {
                    // called via myClass.Dispose(). 
                    // OK to call any graph of Objects owned by this class.
                    Module1.delete (tempPtr);
                }
                else
                {
                    // called via finalizer - only delete this classes owned unmanaged Objects

                    if(Module1.GetRevitApplication ()!=null)
                        Module1.MacroManagerIterator_Release(Module1.ToRevitListener(Module1.GetRevitApplication()), m_pOwnedObject);

                    // else if it's null it's likely that all unmanaged memory has already been freed anyhow.
                }
                m_pOwnedObject = null;                
            }
        }
    #endregion
        /// <summary>
        /// The advancement of the iterator determines the current value.
        /// </summary>
        public virtual Autodesk.Revit.DB.Macros.MacroModule Current
        {get { return GetCurrent(); } }

        object IEnumerator.Current
        {// from non-generic IEnumerator interface
          get{return Current;}
        }
        
        internal void SetReferenceToMacroManager(MacroManager refToMacroManager){m_referenceToMacroManager = refToMacroManager;}
        protected unsafe global::MacroManagerIterator * getNativeObject()        {return m_pOwnedObject;}

        internal unsafe global::MacroManagerIterator * getNativeObjectAsMacroManagerIterator()
        {
            return m_pOwnedObject;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if(disposing)
          {
            dispose_1();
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

        internal unsafe MacroManagerIterator(global::MacroManagerIterator * pNativeObject)
        {
            m_pOwnedObject = pNativeObject;
        }
        internal unsafe Autodesk.Revit.DB.Macros.MacroModule GetCurrent()
        {
            return new MacroModule(Module1.MacroManagerIterator_Current(getNativeObject()));
        }
        /// <summary>
        /// Moves the iterator to the next module; false when it has passed the last one.
        /// </summary>
        public unsafe virtual bool MoveNext()
        {
            return Module1.Iterator_MoveNext(getNativeObject());
        }
        /// <summary>
        /// Puts the iterator back before the first module.
        /// </summary>
        public unsafe virtual void Reset()
        {
            Module1.Iterator_Reset(getNativeObject());
        }
    }
}
