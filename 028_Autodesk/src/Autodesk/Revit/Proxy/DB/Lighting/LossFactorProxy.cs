using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Lighting
{
  /// <summary>
  /// Data structure defining the basic and advanced properties of a lamp used for lighting analysis engines.
  /// </summary>
  internal partial class LossFactorProxy : IDisposable
  {
    /// <summary>
    /// An owned object is deleted on disposal; a borrowed one is reached through the weak handle.
    /// </summary>
    internal unsafe LossFactorProxy(global::LossFactor* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.NativeWeakHandle(owned ? null : @object);
      m_pOwnedObject = owned ? @object : null;
    }

    internal unsafe LossFactorProxy(global::LossFactor* @object)
      : this(@object, false)
    {
    }

    /// <summary>
    /// Used to reach the native object only when m_pOwnedObject is null.
    /// </summary>
    protected readonly Autodesk.Revit.NativeWeakHandle m_wpRefObject;
    // active pointer if unmanaged, or null if managed
    protected unsafe global::LossFactor* m_pOwnedObject;
    ///<summary>
    /// Finalizer that performs native object cleanup.
    ///</summary>
    ~LossFactorProxy()
    {
      // Finalize should only called from the garbage collector so pass in
      // disposing=false.  
      Dispose(false);
    }

    /// <summary>
    /// A non-inheritable specialization of it's virtual equivalent.
    /// It passes the 'disposing' information to its virtual version.
    /// </summary>
    public void Dispose()
    {
      // Calling Dispose() from outside the class means that we are 
      // actually disposing it - so pass in disposing=true.
      Dispose(true);
      // After an explicit Dispose the finalizer does not run.
      GC.SuppressFinalize(this);
    }

    ///<summary>
    /// An overrideable version of Dispose that frees managed and unmanaged resources.
    ///</summary>
    ///<param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The weak handle is disposed only on explicit disposal; during finalization it may already
      // have been finalized.
      if (disposing)
      {
        try
        {
          // Runs ReleaseUnmanagedResources as it resolves at runtime for this proxy.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        // Only native release happens here because managed members may already be gone.
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// pointer getter
    /// if this is not created by Proxy, m_pOwnedObject shall be set in the creator.
    /// </summary>
    protected unsafe global::LossFactor* getNativeObject()
    {
      // when we own the pointer, we simply return it
      global::LossFactor* ptr=m_pOwnedObject;
      // An owned pointer takes precedence over the weak reference.
      if(ptr!=null)
        return ptr;

      // make sure our weak reference is still active. This may be inactive
      // only if the containing object is being deleted or the current
      // active doc changed.
      return m_wpRefObject.getValidPtr();
    }
    /// <summary>
    ///  fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::LossFactor* getNativeObjectAsLossFactor()
    {
      // Returns null when neither an owned pointer nor a valid weak target exists.
      return this.getNativeObject();
    }

    /// <summary>
    /// Deletes the owned native object once, after the pattern of PointLocationOnCurveProxy.
    /// </summary>
    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(m_pOwnedObject != null)
      {
        if(disposing)
          Module1.delete(m_pOwnedObject);
        else if(Module1.getRevitApplication()!=null)
          Module1.pushUnmanagedObjForDeletion(Module1.getDocManager(Module1.getRevitApplication()),m_pOwnedObject);
        m_pOwnedObject = null;
      }
    }
  }
}
