/*
 * Defines the message contracts for a save. SaveRequestMessage adds save headers to the model
 * session token request it derives from. CommitSaveRequestMessage extends it with a data access
 * token and a comment. CommitSaveResponseMessage returns the model identity, the creation date and
 * resource info.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety
{
  [MessageContract]
  public class SaveRequestMessage : SessionToken.ModelSessionTokenRequestMessage
  {
    /// <summary>
    /// On the wire this header is named Version, not TargetVersion, so renaming the property leaves
    /// the message unchanged.
    /// </summary>
    [MessageHeader(Name = "Version", Namespace = TransactionalSafetyCustomer.NamespaceConst)]
    public VersionNumber TargetVersion { get; set; }

    [MessageHeader(Name="FirstPassForCreateNewCentral", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
    public Boolean FirstPassForCreateNewCentral { get; set; }

    [MessageHeader(Name="LatestEpisodeGuid", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
    public EpisodeGuid LatestEpisodeGuid { get; set; }

    [MessageHeader(Name="ClientModelGuid", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
    public GUIDValue ClientModelGuid { get; set; }

      public SaveRequestMessage()
      { }

  }
  [MessageContract]
  public class CommitSaveRequestMessage : SaveRequestMessage
  {
      /// <summary>
      /// Same header name and type as BeginSaveResponseMessage.DataAccessToken.
      /// </summary>
      [MessageHeader(Name="DataAccessToken", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
      public ModelAccess.ModelDataAccessToken DataAccessToken { get; set; }

      [MessageHeader(Name="Comment", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
      public string Comment { get; set; }


      public CommitSaveRequestMessage()
      {}
  }

  [MessageContract]
  public class CommitSaveResponseMessage
  {
      [MessageHeader(Name="ModelIdentity", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
      public ModelIdentity ModelIdentity { get; set; }

      /// <summary>
      /// The only body member; every other value in this response travels as a header, and Order 0
      /// puts it first in the body.
      /// </summary>
      [MessageBodyMember(Name = "ResourcePathInfoList", Namespace = TransactionalSafetyCustomer.NamespaceConst, Order = 0)]
      public IDictionary<string,ModelDataResourceInfo> ResourcePathInfoList { get; set; }

      /// <summary>
      /// Typed as an EpisodeGuid, despite its name.
      /// </summary>
      [MessageHeader(Name="CreationDate", Namespace=TransactionalSafetyCustomer.NamespaceConst)]
      public EpisodeGuid CreationDate { get; set; }
  }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety

#pragma warning restore 1591
