using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Lighting
{
  /// <summary>
  /// Defines the geometry of a light source.
  /// </summary>
  internal partial class LightShapeProxy : IDisposable
  {
    /// <summary>
    /// An owned object is deleted on disposal; a borrowed one is reached through the weak handle.
    /// </summary>
    internal unsafe LightShapeProxy(global::LightShape* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.NativeWeakHandleB(owned ? null : @object);
      m_pOwnedObject = owned ? @object : null;
    }

    internal unsafe LightShapeProxy(global::LightShape* @object)
      : this(@object, false)
    {
    }

    /// <summary>
    /// Used to reach the native shape only when m_pOwnedObject is null.
    /// </summary>
    protected readonly Autodesk.Revit.NativeWeakHandleB m_wpRefObject;
    // active pointer if unmanaged, or null if managed
    protected unsafe global::LightShape* m_pOwnedObject;
    ///<summary>
    /// Finalizer that performs native object cleanup.
    ///</summary>
    ~LightShapeProxy()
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
      // The weak handle is disposed only on explicit disposal, because during finalization it may
      // already have been collected.
      if (disposing)
      {
        try
        {
          // This call dispatches to the subclass override.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        // When finalizing, only the native release is done.
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// pointer getter
    /// if this is not created by Proxy, m_pOwnedObject shall be set in the creator.
    /// </summary>
    protected unsafe global::LightShape* getNativeObject()
    {
      // when we own the pointer, we simply return it
      global::LightShape* ptr=m_pOwnedObject;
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
    internal unsafe global::LightShape* getNativeObjectAsLightShape()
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
  
  /// <summary>
  /// Defines the geometry of a light source with a circular planar emitter.
  /// </summary>
  internal class CircleLightShapeProxy : LightShapeProxy
  {
    #region Constructors
    /// <summary>
    /// The owned flag decides whether disposal deletes the native shape.
    /// </summary>
    internal unsafe CircleLightShapeProxy(global::CircleLightShape* @object,
                                         [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::LightShape*)@object, owned)
    {
    }
    
    /// <summary>
    /// This constructor leaves ownership to the base constructor that takes only a pointer.
    /// </summary>
    internal unsafe CircleLightShapeProxy(global::CircleLightShape* @object)
      : base((global::LightShape*)@object)
    {
    }

    /// <summary>
    /// Constructs a CircleLightShape object as a copy of another one.
    /// </summary>
    /// <param name="other"></param>
    internal unsafe CircleLightShapeProxy(CircleLightShapeProxy other)
      : base((global::LightShape*)Module1.genLightShape(other), true)
    {
    }   
    
    /// <summary>
    /// Constructs a CircleLightShape object with specified values.
    /// </summary>
    /// <param name="emitDiameter"></param>
    internal unsafe CircleLightShapeProxy(double emitDiameter)
      : base((global::LightShape*)Module1.genLightShape((double)emitDiameter), true)
    {
    }   

    /// <summary>
    /// Constructs a CircleLightShape object with default values.
    /// </summary>
    internal unsafe CircleLightShapeProxy()
      : base((global::LightShape*)Module1.genLightShape(), true)
    {
    }
    #endregion 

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
      // Local release runs first, then base disposal in a finally block, so the base cleanup
      // always runs.
      if( disposing )
      {
        try
        {
          // This class adds no native resources, so this call currently does nothing.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // The base disposes the weak handle and deletes or queues the owned shape.
          base.Dispose(true);
        }
      }
      else
      {
        // Release unmanged resources. If disposing is false,
        // only the following code is executed.
        try
        {
          // The finalizer path still reaches the base so that native deletion is queued.
          ReleaseUnmanagedResources(false);
        }
        finally
        {
          // Passing false keeps the base from disposing the weak handle.
          base.Dispose(false);
        }
      }
    }
    #endregion
  }
}
