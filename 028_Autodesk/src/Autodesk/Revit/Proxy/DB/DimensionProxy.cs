using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Autodesk.Revit.Proxy.DB
{
//
///<summary> 
///Represents the wrapper of a Dimension.
///</summary>
///
class DimensionProxy : ElementProxy
{
   internal unsafe DimensionProxy(global::Dimension* @object, bool owned)
      : base(@object, owned)
   {
   }

   internal unsafe DimensionProxy(global::Dimension* @object)
      : base(@object)
   {
   }

   //
   ///<summary>
   /// The destructor of the wrapper. 
   ///</summary>
   ///
   private void dispose()
   {
      // Explicit dispose passes true so overrides release everything.
      ReleaseUnmanagedResources(true);
   }

   //
   ///<summary>
   /// Clean up the unmanaged resources.
   ///</summary>
   ///
   private void dispose0()
   {
      // Finalizer path passes false; overrides should not touch managed state then.
      ReleaseUnmanagedResources(false);
   }

   //
   ///<summary>
   /// Override the dispose method to clean up the unmanaged resources.
   ///</summary>
   ///
   [HandleProcessCorruptedStateExceptions]
   protected override void Dispose(bool disposing)
   {
      // Each branch wraps the release in try/finally, so the base dispose runs even if the release
      // throws.
      if (disposing)
      {
         try
         {
            dispose();
         }
         finally
         {
            //Call back the base Dispose to destroy itself.
            base.Dispose(true);
         }
      }
      else
      {
         // Same guard on the finalizer path.
         try
         {
            dispose0();
         }
         finally
         {
            //Call back the base Dispose to destroy itself.
            base.Dispose(false);
         }
      }
   }

   //
   ///<summary>
   /// release any unmanaged resources.
   ///</summary>
   ///<param name="disposing"> 
   /// If true, manually clean all the resources. If false, to do nothing.
   /// </param>
   ///
   internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
   }
}
}
