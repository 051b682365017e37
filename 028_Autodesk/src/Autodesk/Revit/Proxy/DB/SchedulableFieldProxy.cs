using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// This proxy has no weak reference, so it only ever reaches a native object it owns.
  /// </summary>
  internal class SchedulableFieldProxy : IDisposable
  {
    // active pointer if unmanaged, or null if managed
    protected unsafe global::SchedulableField* m_pOwnedObject;
    ///<summary>
    /// Finalizer that performs native object cleanup.
    ///</summary>
    ~SchedulableFieldProxy()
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
      // Suppressing finalization keeps the finalizer from queueing a second deletion after
      // explicit disposal.
      GC.SuppressFinalize(this);
    }

    ///<summary>
    /// An overrideable version of Dispose that frees managed and unmanaged resources.
    ///</summary>
    ///<param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches go to ReleaseUnmanagedResources, since this class has no managed member to
      // dispose.
      if (disposing)
        ReleaseUnmanagedResources(true);
      else
        ReleaseUnmanagedResources(false);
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
      // Nothing is released when the pointer is null, so Dispose can be called again.
      if(m_pOwnedObject != null)
      {
        // when we own the pointer, we need to make sure
        // to delete unmanaged resources only on Disposal()
        if(disposing)
        {
          //1) dispose all native pointer references if Disposing happened explicitly 
          //calling the explicit cast version we get native class Dispose() method being called in its destructor
          //which ultimately calls .NetClear() on all referenced pointers.

          //2) delete the unmanaged object
          //this is possible now that we cleaned up the fields of the class.
          {
            // The native Dispose runs before delete, so the object's references are cleared while
            // it is still alive.
            global::SchedulableField* local_m_pOwnedObject = m_pOwnedObject;
            ((global::SchedulableField*)local_m_pOwnedObject)->Dispose();

            // Deleted at once because explicit disposal happens on a caller thread rather than the
            // finalizer.
            Module1.delete(local_m_pOwnedObject);
          }


        }
        else if(Module1.getRevitApplication()!=null)
        {
          //if we still have a current document pass in deletion object to be destroyed in the right thread
          //cleanup only the unmanaged resources
          {
            // Without a running application, the finalizer path neither deletes nor queues the
            // object.
            global::RevitApplication* local__revitApp=Module1.getRevitApplication();
            global::SchedulableField* local_m_pOwnedObject = m_pOwnedObject;
            // Deletion is queued on the document manager so it does not run on the garbage
            // collector thread.
            Module1.pushUnmanagedObjForDeletion(Module1.getDocManager(local__revitApp),local_m_pOwnedObject);
          }
        }

        // Reset after either branch so the pointer is never released twice.
        m_pOwnedObject = null;
      }
    }

    /// <summary>
    /// Equality compares the native objects through Module1.equal rather than the proxy references.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Equals(object obj)
    {
      if(null == obj)
        return false;

      // The cast yields null for any other type, so mismatched types compare unequal.
      SchedulableFieldProxy other = obj as SchedulableFieldProxy;
      // The cast to object avoids calling the overloaded == operator recursively.
      if(null == (object)other)
        return false;

      // After disposal both pointers are null, so the outcome rests on how Module1.equal treats
      // null.
      return Module1.equal((global::SchedulableField*)this.getNativeObjectAsSchedulableField(), (global::SchedulableField*)other.getNativeObjectAsSchedulableField());
    }

    public override unsafe int GetHashCode()
    {
      // The hash comes from the native object, keeping it consistent with Equals.
      return Module1.getHashCode(this.getNativeObjectAsSchedulableField());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    
public static unsafe bool operator ==(SchedulableFieldProxy first, SchedulableFieldProxy second)
    {
      // Two null references are equal; one null reference is never equal to a non-null one.
      if (null == (object)first)
        return (null == (object)second);
      if (null == (object)second)
        return false;

      return Module1.equal((global::SchedulableField*)first.getNativeObjectAsSchedulableField(), (global::SchedulableField*)second.getNativeObjectAsSchedulableField());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator !=(SchedulableFieldProxy first, SchedulableFieldProxy second)
    {
      // This mirrors operator == so that the two operators always give opposite results.
      if (null == (object)first)
        return (null != (object)second);
      if (null == (object)second)
        return true;

      return !Module1.equal((global::SchedulableField*)first.getNativeObjectAsSchedulableField(), (global::SchedulableField*)second.getNativeObjectAsSchedulableField());
    }

    /// <summary>
    /// pointer getter
    /// if this is not created by Proxy, m_pOwnedObject shall be set in the creator.
    /// </summary>
    protected unsafe global::SchedulableField* getNativeObject()
    {
      return m_pOwnedObject;
    }
    /// <summary>
    /// fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::SchedulableField* getNativeObjectAsSchedulableField()
    {
      return getNativeObject();
    }
  }
}
