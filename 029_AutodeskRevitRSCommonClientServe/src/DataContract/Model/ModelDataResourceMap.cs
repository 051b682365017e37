/*
 * Maps each model version, kept in sorted key order, to a collection of resource info and metadata
 * pairs. It can also flatten all those pairs into one list.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using Newtonsoft.Json;
   using System.Collections.Generic;
   using System.Runtime.Serialization;
   using System.ServiceModel;

   [CollectionDataContract(Name = "ModelDataResourceMap",
      ItemName = "ModelDataResourceInfoAndMetaData",
      KeyName = "VersionNumberCheckSum",
      ValueName = "ModelDataResourceInfoAndMetaData",
      Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   [JsonArrayAttribute]
   public class ModelDataResourceMap : SortedDictionary<ModelVersion, ICollection<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>>>
   {
      public ModelDataResourceMap()
         : base()
      {
      }

      /// <summary>
      /// Appends each version's pairs in ascending version order, keeping each collection's own
      /// order. An empty map gives an empty list, and pairs are not deduplicated.
      /// </summary>
      public IList<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> convertToModelDataResourceList()
      {
         List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> result = new List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>>();
         foreach (ICollection<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> infoPairs in this.Values)
         {
            result.AddRange(infoPairs);
         }
         return result;
      }
   }
}
