/*
 * Message contract whose only content is a ModelDataAccessToken sent as a header; the body stays
 * empty.
 */
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;


#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety
{
  [MessageContract]
  public class BeginSaveResponseMessage
  {
      /// <summary>
      /// CommitSaveRequestMessage declares a header with this same name and namespace.
      /// </summary>
      [MessageHeader(Name = "DataAccessToken", Namespace = TransactionalSafetyCustomer.NamespaceConst)]
      public ModelDataAccessToken DataAccessToken { get; set; }

      public BeginSaveResponseMessage()
        {
        }
    }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety

#pragma warning restore 1591
