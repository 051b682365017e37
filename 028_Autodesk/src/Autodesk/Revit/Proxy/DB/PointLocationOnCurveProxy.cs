using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  ///   Nearest point location for a point in an arbitrary LSplineCurve Object
  /// </summary>
  internal class PointLocationOnCurveProxy : IDisposable
  {
    /// <summary>
    /// An owned object is deleted on disposal; a borrowed one is reached through the weak handle.
    /// </summary>
    internal unsafe PointLocationOnCurveProxy(global::PointLocationOnCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.NativeWeakPointerOwner(owned ? null : @object);
      m_pOwnedObject = owned ? @object : null;
    }

    /// <summary>
    /// The weak handle reaches the native object when this proxy does not own it; getNativeObject
    /// falls back to it only when m_pOwnedObject is null.
    /// </summary>
    protected readonly Autodesk.Revit.NativeWeakPointerOwner m_wpRefObject;
    // active pointer if unmanaged, or null if managed
    protected unsafe global::PointLocationOnCurve* m_pOwnedObject;
    ///<summary>
    /// Finalizer that performs native object cleanup.
    ///</summary>
    ~PointLocationOnCurveProxy()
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
      // The finalizer is skipped once Dispose has run, so native cleanup never happens twice
      // through the deferred-deletion path.
      GC.SuppressFinalize(this);
    }

    ///<summary>
    /// An overrideable version of Dispose that frees managed and unmanaged resources.
    ///</summary>
    ///<param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only an explicit Dispose releases the weak handle; the finalizer leaves managed members
      // alone because they may already be finalized.
      if (disposing)
      {
        try
        {
          // The finally block disposes the weak handle even when releasing the owned object
          // throws.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        // On the finalizer thread, native deletion is deferred rather than done inline.
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Deallocate unmanaged resources related to the wrapped native object
    /// </summary>
    /// <param name="disposing">
    /// True if called from Dispose or False if called from the maanged garbage collector
    /// Dispose is recallable.
    /// </param>
    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // A null pointer means the object is not owned or was already released, so repeated calls do
      // nothing.
      if(m_pOwnedObject != null)
      {
        // when we own the pointer, we need to make sure
        // to delete unmanaged resources only on Disposal()
        if(disposing)
        {
          //1) dispose all native pointer references if Disposing happened explicitly 
          //calling the explicit cast version we get native class Dispose() method being called in its destructor
          //which ultimately calls .NetClear() on all referenced pointers.
          {
            // The pointer is copied first so Dispose and delete act on the same address; the
            // native Dispose clears references before the memory is freed.
            global::PointLocationOnCurve* local_m_pOwnedObject = m_pOwnedObject;
            ((global::PointLocationOnCurve*)local_m_pOwnedObject)->Dispose();

            //2) delete the unmanaged object
            //this is possible now that we cleaned up the fields of the class.
            Module1.delete(local_m_pOwnedObject);
          }
        }
        else if(Module1.getRevitApplication()!=null)
        {
          //if we still have a current document pass in deletion object to be destroyed in the right thread
          //cleanup only the unmanaged resources
          {
            // With no running application, the finalizer path pushes nothing, and the owned object
            // is neither deleted nor queued.
            global::RevitApplication* local__revitApp=Module1.getRevitApplication();
            global::PointLocationOnCurve* local_m_pOwnedObject = m_pOwnedObject;
            // Deletion is handed to the document manager instead of being run on the garbage
            // collector thread.
            Module1.pushUnmanagedObjForDeletion(Module1.getDocManager(local__revitApp),local_m_pOwnedObject);
          }
        }

        // Clearing the field makes later calls to ReleaseUnmanagedResources return at once.
        m_pOwnedObject = null;
      }
    }

    /// <summary>
    /// pointer getter
    /// if this is not created by Proxy, m_pOwnedObject shall be set in the creator.
    /// </summary>
    protected unsafe global::PointLocationOnCurve* getNativeObject()
    {
      // when we own the pointer, we simply return it
      global::PointLocationOnCurve* ptr=m_pOwnedObject;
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
    internal unsafe global::PointLocationOnCurve* getNativeObjectAsPointLocationOnCurve()
    {
      // Returns null when neither an owned pointer nor a valid weak target exists.
      return this.getNativeObject();
    }
  }
}
