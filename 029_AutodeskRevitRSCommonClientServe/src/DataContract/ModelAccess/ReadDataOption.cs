using System.Runtime.Serialization;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess
{
   #region ReadDataOption

   /// <summary>
   /// This enum specifies the options to allow when reading the model history.
   /// </summary>
   [DataContract(Name = "ReadDataOption", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public enum ReadDataOption
   {
      /// <summary>
      /// This option completely replaces the client data (all history) using delta packing with the latest revision only.
      /// </summary>
      [EnumMember]
      LatestRevisions = 0,
      /// <summary>
      /// This option completely replaces the client data with no delta packing and only provides the latest revisions.
      /// </summary>
      [EnumMember]
      LatestRevisionsVerbose = 1,
      /// <summary>
      /// This option completely replaces the client data using delta packing across version and providing the full history.
      /// </summary>
      [EnumMember]
      FullRevisions = 2,
      /// <summary>
      /// This option completely replaces the client data, providing the full history, but using no delta packing.
      /// </summary>
      [EnumMember]
      FullRevisionsVerbose = 3,
   }

   #endregion
}
