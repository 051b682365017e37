using System.Runtime.ExceptionServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
   //
   ///<summary> 
   ///Represents the wrapper of AreaReinforcementCurve.
   ///</summary>
   ///<remarks>
   ///Curve that defines the boundaries of area reinforcement.
   ///</remarks>
   ///
   internal class AreaReinforcementCurveProxy : CurveElementProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class AreaReinforcementCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe AreaReinforcementCurveProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class AreaReinforcementCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe AreaReinforcementCurveProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class AreaReinforcementCurveProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe AreaReinforcementCurveProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion

      #region Destructor
      //
      ///<summary>
      /// The destructor of the wrapper. 
      ///</summary>
      ///
      private void dispose()
      {
      }

      //
      ///<summary>
      /// Override the dispose method to clean up the unmanaged resources.
      ///</summary>
      ///
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
         // On an explicit dispose the local cleanup runs first, and the finally block still
         // disposes the base even if that cleanup throws. Finalization skips the local step.
         if (disposing)
         {
            try
            {
               // This local cleanup is empty, so the base dispose does all the work.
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
            //Call back the base Dispose to destroy itself.
            base.Dispose(false);
         }
      }
      #endregion
   }
}
