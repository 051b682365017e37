using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// This class provides information about items in the Element Browser tree and can be used for sorting and navigation.
  /// </summary>
  internal class FolderItemInfoProxy: IDisposable
  {
    // active pointer if unmanaged, or null if managed
    protected unsafe global::FolderItemInfo* m_pOwnedObject;
    /// <summary>
    /// The proxy always owns the given object and has no weak reference to fall back on.
    /// </summary>
    internal unsafe FolderItemInfoProxy(global::FolderItemInfo* @object)
    {
      // The field is assigned before the null check, so a null argument throws after the field has
      // already been set to null.
      m_pOwnedObject=@object
      ;
      // A null object is rejected with an argument-null exception naming the parameter "object".
      if (@object == null) throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("d:\\sunrise\\2016_px64\\source\\essentials\\essentialsdbapi\\gensrc\\APIBrowserOrganizationProxy.cpp",(int)0x1f,"Autodesk::Revit::Proxy::DB::FolderItemInfoProxy::FolderItemInfoProxy"),"object");}
    ///<summary>
    /// Finalizer that performs native object cleanup.
    ///</summary>
    ~FolderItemInfoProxy()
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
      // Both branches go to ReleaseUnmanagedResources, since this class holds no managed member.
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
          {
            // The native Dispose runs before delete, so references are cleared while the object is
            // still alive.
            global::FolderItemInfo* local_m_pOwnedObject = m_pOwnedObject;
            ((global::FolderItemInfo*)local_m_pOwnedObject)->Dispose();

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
            // Without a running application, the finalizer path neither deletes nor queues the
            // object.
            global::RevitApplication* local__revitApp=Module1.getRevitApplication();
            global::FolderItemInfo* local_m_pOwnedObject = m_pOwnedObject;
            // Deletion is queued for the document manager rather than run on the garbage collector
            // thread.
            Module1.pushUnmanagedObjForDeletion(Module1.getDocManager(local__revitApp),local_m_pOwnedObject);
          }
        }

        // Reset after either branch so the pointer is never released twice.
        m_pOwnedObject = null;
      }
    }

    /// <summary>
    /// pointer getter
    /// if this is not created by Proxy, m_pOwnedObject shall be set in the creator.
    /// </summary>
    protected unsafe global::FolderItemInfo* getNativeObject()
    {
      // Returns null once the object has been disposed.
      return m_pOwnedObject;
    }
    /// <summary>
    ///  fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::FolderItemInfo* getNativeObjectAsFolderItemInfo()
    {
      // The result is null after disposal.
      return this.getNativeObject();
    }
  }

}
