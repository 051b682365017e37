using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///Represents the wrapper of a Family Instance.
   ///</summary>
   ///
   class InstanceProxy : ElementProxy
   {
      internal unsafe InstanceProxy(global::Instance* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe InstanceProxy(global::Instance* @object)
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
         // Finalizer path passes false; by the flag's contract, overrides do nothing then.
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
         // Each branch runs the release inside try/finally, so base.Dispose always follows with
         // the same flag.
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
