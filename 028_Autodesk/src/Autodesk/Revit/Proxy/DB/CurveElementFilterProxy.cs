using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// The proxy to access the CurveElementFilter object.
  /// </summary>
  /// <remarks>
  /// - This class is based on the ElementSlowFilterProxy class and borrows all required methods to support the CurveElementFilter class behavior.
  ///</remarks>
  internal class CurveElementFilterProxy : ElementSlowFilterProxy
  {
    internal unsafe CurveElementFilterProxy(global::CurveElementFilter* @object, bool owned)
      : base(@object, owned)
    {
    }

    #region IDisposable
    
    /// <summary>
    /// Deallocate unmanaged resources related to the wrapped native object
    /// </summary>
    /// <param name="disposing">
    /// True if called from Dispose or False if called from the maanged garbage collector
    /// Dispose is recallable.
    /// </param>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    ///<summary>
    /// An overrideable version of Dispose that frees managed and unmanaged resources.
    ///</summary>
    ///<param name="disposing">Indicates whether to release managed and unmanaged resources or just unmanaged resources.  
    /// True - when called from Dispose and free both managed and unmanaged resources.
    /// False - when called from the runtime's finalizer and only unmanaged resourced can be freed.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Local release runs first, then base disposal in a finally block, so a throw here cannot
      // skip the base.
      if( disposing )
      {
        try
        {
          // This class holds no resources of its own, so this call currently does nothing.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // ElementSlowFilterProxy performs the actual cleanup.
          base.Dispose(true);
        }
      }
      else
      {
        // Release unmanged resources. If disposing is false,
        // only the following code is executed.
        try
        {
          // The finalizer path still reaches the base for native cleanup.
          ReleaseUnmanagedResources(false);
        }
        finally
        {
          // Passing false tells the base that managed members must not be touched.
          base.Dispose(false);
        }
      }
    }
    #endregion
  }
}
