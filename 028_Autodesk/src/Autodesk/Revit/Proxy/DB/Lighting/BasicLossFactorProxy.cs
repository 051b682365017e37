using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Lighting
{
  /// <summary>
  /// Data structure defining the basic properties of a lamp used for lighting analysis engines.
  /// </summary>
  internal class BasicLossFactorProxy : LossFactorProxy
  {
    #region Constructors

    /// <summary>
    /// The owned flag decides whether disposal deletes the native object.
    /// </summary>
    internal unsafe BasicLossFactorProxy( global::BasicLossFactor* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::LossFactor*)@object, owned)
    {
    }

    /// <summary>
    /// This constructor leaves ownership to the base constructor that takes only a pointer.
    /// </summary>
    internal unsafe BasicLossFactorProxy(global::BasicLossFactor* @object)
      : base((global::LossFactor*)@object)
    {
    }

    /// <summary>
    /// Constructs a BasicLossFactor object as a copy of another one.
    /// </summary>
    /// <param name="other"></param>
    internal unsafe BasicLossFactorProxy(BasicLossFactorProxy other)
      : base((global::LossFactor*)Module1.genBasicLossFactor(other), true)
    {
    }

    /// <summary>
    /// Constructs a BasicLossFactor object with specified values.
    /// </summary>
    /// <param name="lossFactorIn"></param>
    internal unsafe BasicLossFactorProxy(double lossFactorIn)
      : base((global::LossFactor*)Module1.genBasicLossFactor((double)lossFactorIn), true)
    {
    }

    /// <summary>
    /// Constructs a BasicLossFactor object with default values.
    /// </summary>
    internal unsafe BasicLossFactorProxy()
      : base((global::LossFactor*)Module1.genBasicLossFactor(), true)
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
      // This class's resources are released first, then the base's resources in a finally block,
      // so a throw here cannot skip the base cleanup.
      if( disposing )
      {
        try
        {
          // This class adds no native resources, so this call currently does nothing.
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // The base disposes the weak handle and deletes or queues any owned object.
          base.Dispose(true);
        }
      }
      else
      {
        // Release unmanged resources. If disposing is false,
        // only the following code is executed.
        try
        {
          // Even when finalizing, control still reaches the base so that native deletion is
          // queued.
          ReleaseUnmanagedResources(false);
        }
        finally
        {
          // Passing false keeps the base from touching managed members.
          base.Dispose(false);
        }
      }
    }
    #endregion
  }
}
