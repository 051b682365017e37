using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


using Autodesk.Revit;


namespace Autodesk.Revit.DB.Macros
{
    public class Macro
    :
        IDisposable
    {
        unsafe global::Macro * m_pOwnedObject;
    #region IDisposable and Finalizer Implementation
        ~Macro()
        {
            Dispose(false);
        }
        private void dispose_11()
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
            global::Macro * tempPtr = m_pOwnedObject;
            if(tempPtr != null)
            {
                if(disposing)
                {
                    // called via myClass.Dispose(). 
                    // OK to call any graph of Objects owned by this class.
                    global::Macro * valPtr = tempPtr;
                    Module1.Macro_Dispose (valPtr);
                    Module1.delete (valPtr);
                }
                else
                {
                    // called via finalizer - only delete this classes owned unmanaged Objects

                    if(Module1.GetRevitApplication ()!=null) {
                        RevitApplication * revitAppPtr = Module1.GetRevitApplication ();
                        tempPtr = m_pOwnedObject;
                        Module1.Macro_Release(Module1.ToRevitListener(revitAppPtr ),tempPtr);

                    }

                    // else if it's null it's likely that all unmanaged memory has already been freed anyhow.
                }
                m_pOwnedObject = null;                
            }
        }
    #endregion
        protected unsafe global::Macro * getNativeObject()        {return m_pOwnedObject;}

        internal unsafe global::Macro * getNativeObjectAsMacro()
        {
            return m_pOwnedObject;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if(disposing)
          {
            dispose_11();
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
        internal unsafe Macro(global::Macro * pNativeObject)
        {
            m_pOwnedObject = pNativeObject;
        }
        /// <summary>
        /// The name of the macro.
        /// </summary>
        public unsafe string Name
        {
            get { return Module1.Macro_GetName(getNativeObject()); }
        }
    }
}
