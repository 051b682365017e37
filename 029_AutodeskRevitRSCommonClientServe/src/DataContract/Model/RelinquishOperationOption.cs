/*
 * Declares three relinquish options, valued 0, 1 and 2 by declaration order.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   public enum RelinquishOperationOption
   {
      None,
      All,
      Partial
   }
}
