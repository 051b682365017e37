/*
 * Carries the latest episode GUID and the client's model GUID as a data contract, with a readable
 * text form. Both properties have public setters and nothing here checks them.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;

   [DataContract(Name = "ModelHistoryCheckInfo", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelHistoryCheckInfo
   {
      public ModelHistoryCheckInfo()
      {
      }

      public ModelHistoryCheckInfo(EpisodeGuid latestEpisodeGuid, GUIDValue clientModelGuid)
      {
         LatestEpisodeGuid = latestEpisodeGuid;
         ClientModelGuid = clientModelGuid;
      }

      [DataMember(Name = "LatestEpisodeGuid")]
      public EpisodeGuid LatestEpisodeGuid { get; set; }

      [DataMember(Name = "ClientModelGuid")]
      public GUIDValue ClientModelGuid { get; set; }

      /// <summary>
      /// A null LatestEpisodeGuid shows as empty text. ClientModelGuid is a struct, so it always
      /// shows a "GUID" value.
      /// </summary>
      public override string ToString()
      {
         return string.Format("ModelHistoryCheckInfo(LatestEpisodeGuid > {0}, ClientModelGuid > {1})", LatestEpisodeGuid, ClientModelGuid);
      }
   }
}
