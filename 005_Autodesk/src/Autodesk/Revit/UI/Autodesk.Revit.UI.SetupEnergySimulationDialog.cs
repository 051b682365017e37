using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.ExceptionServices;
using Autodesk.Revit;

namespace Autodesk.Revit.UI
{
  /// <summary>
  /// Wrapper of a native object.
  /// </summary>
  public class SetupEnergySimulationDialog : IDisposable
  {

    #region Class Implementation

    /// <summary>
    /// Release the unmanaged resource used by the current object, directly called from dispose or finalizer
    /// </summary>
    /// <param name="disposing">if this function is directly called from dispose, the value is true.
    ///                         if it is called from the finalizer, the value is false.</param>
    protected unsafe virtual void ReleaseUnmanagedResources(bool disposing)
    {
      // Only an owned pointer is released; an object reached through the weak reference is never
      // destroyed here.
      unsafe
      {
        global::SetupEnergySimulationDialog* pThis = m_pOwnedObject;
        if (pThis != null)
        {
          // From Dispose the native dialog is destroyed at once, on the caller's thread.
          if (disposing)
          {
            global::SetupEnergySimulationDialog* ptr = pThis;
            Destructors.DestroySetupEnergySimulationDialog(ptr);
            Helpers.HandleCplusplusVirtualMemMI(ptr);
          }
          else
          {
            // From the finalizer the pointer is queued for later release instead, and only while
            // an application exists; otherwise it is not released.
            if (NativeAPI.GetCurrentRevitApplication() != null)
            {
              RevitApplication* pApp = NativeAPI.GetCurrentRevitApplication();
              pThis = m_pOwnedObject;
              Autodesk.Revit.UI.GarbageCollector.AddPointerForRelease(pThis);
            }
          }
          // Cleared in every path, so a second call does nothing.
          m_pOwnedObject = null;
        }
      }
    }

    /// <summary>
    /// Get the native object
    /// </summary>
    protected unsafe global::SetupEnergySimulationDialog* getNativeObject()
    {
      unsafe
      {
        global::SetupEnergySimulationDialog* ptr = m_pOwnedObject;

        // Prefers the owned pointer; when there is none, falls back to the weakly referenced
        // native dialog.
        global::SetupEnergySimulationDialog* pThis = (ptr == null) ? m_wpRefObject.getValidPtr() : ptr;

        return pThis;
      }
    }

    unsafe internal global::SetupEnergySimulationDialog*
        getNativeObjectAsSetupEnergySimulationDialog()
    {
      return getNativeObject();
    }

    #endregion // Class Implementation
    #region Class Data
    private readonly brc m_wpRefObject;
    private unsafe global::SetupEnergySimulationDialog* m_pOwnedObject;
    #endregion // Class Data
    #region IDisposable Implementation

    /// <summary>
    /// Release the unmanaged resource used by the current object, called by user
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0)
    {
      // The weak reference is disposed even if releasing the owned object throws.
      if (A_0)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          this.m_wpRefObject.Dispose();
        }
        return;
      }
      ReleaseUnmanagedResources(false);
    }

    /// <summary>
    /// Release any unmanaged resources, called by user
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion // IDisposable Implementation
  }
}
