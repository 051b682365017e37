using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Lighting
{
  /// <summary>
  /// Data structure defining the advanced properties of a lamp used for lighting analysis engines.
  /// </summary>
  internal class AdvancedLossFactorProxy : LossFactorProxy
  {
    #region Constructors

    /// <summary>
    /// The owned flag decides whether disposal deletes the native object.
    /// </summary>
    internal unsafe AdvancedLossFactorProxy( global::AdvancedLossFactor* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::LossFactor*)@object, owned)
    {
    }

    /// <summary>
    /// This constructor leaves ownership to the base constructor that takes only a pointer.
    /// </summary>
    internal unsafe AdvancedLossFactorProxy(global::AdvancedLossFactor* @object)
      : base((global::LossFactor*)@object)
    {
    }

    /// <summary>
    /// Constructs a AdvancedLossFactor object as a copy of another one.
    /// </summary>
    /// <param name="other"></param>
    internal unsafe AdvancedLossFactorProxy(AdvancedLossFactorProxy other)
      : base( (global::LossFactor*)Module1.genAdvancedLossFactor(other), true )
    {
    }

    /// <summary>
    /// Constructs a AdvancedLossFactor object with specified values.
    /// </summary>
    /// <param name="ballastLossFactorIn"></param>
    /// <param name="lampLumenDepreciationIn"></param>
    /// <param name="lampTiltLossFactorIn"></param>
    /// <param name="luminaireDirtDepreciationIn"></param>
    /// <param name="surfaceDepreciationLossFactorIn"></param>
    /// <param name="temperatureLossFactorIn"></param>
    /// <param name="voltageLossFactorIn"></param>
    internal unsafe AdvancedLossFactorProxy(double ballastLossFactorIn, double lampLumenDepreciationIn, double lampTiltLossFactorIn, double luminaireDirtDepreciationIn, double surfaceDepreciationLossFactorIn, double temperatureLossFactorIn, double voltageLossFactorIn)
      : base( (global::LossFactor*)Module1.genAdvancedLossFactor((double)ballastLossFactorIn, (double)lampLumenDepreciationIn, (double)lampTiltLossFactorIn, (double)luminaireDirtDepreciationIn, (double)surfaceDepreciationLossFactorIn, (double)temperatureLossFactorIn, (double)voltageLossFactorIn), true )
    {
    }

    /// <summary>
    /// Constructs a AdvancedLossFactor object with default values.
    /// </summary>
    internal unsafe AdvancedLossFactorProxy()
      : base((global::LossFactor*)Module1.genAdvancedLossFactor(), true)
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
      // Each branch releases this class's resources first, then the base class's resources in a
      // finally block, so the base always runs.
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
          // The finalizer path also reaches the base, so native deletion still gets queued.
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
