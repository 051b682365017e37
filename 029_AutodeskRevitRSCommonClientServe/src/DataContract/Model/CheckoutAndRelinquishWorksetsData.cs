/*
 * A data contract for one workset request: worksets to check out, worksets to relinquish and
 * element permissions to keep. The request is tagged with the last modification episode the caller
 * knows and an all-or-none flag. The constructor sets every field, so a new instance starts with
 * three empty lists, an invalid episode and the flag on.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   [DataContract( Name = "CheckoutAndRelinquishWorksetsData", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class CheckoutAndRelinquishWorksetsData
   {
      [DataMember( Name = "LastModificationEpisode" )]
      public EpisodeId LastModificationEpisode;

      [DataMember( Name = "WorksetsToCheckout" )]
      public ICollection<WorksetPermissionId> WorksetsToCheckout { get; private set; }

      [DataMember( Name = "WorksetsToRelinquish" )]
      public ICollection<WorksetPermissionId> WorksetsToRelinquish { get; private set; }

      [DataMember( Name = "ElementsToKeepPermissions" )]
      public ICollection<ElementPermissionId> ElementsToKeepPermissions { get; private set; }

      /// <summary>
      /// If true and we don't have all the permissions then transaction fails.
      /// </summary>
      [DataMember( Name = "ChangeAllOrNone" )]
      public bool ChangeAllOrNone;

      public CheckoutAndRelinquishWorksetsData()
      {
         // The collection setters are private, so callers fill these lists with Add instead of
         // replacing them; an untouched request carries empty lists, not nulls.
         this.WorksetsToCheckout = new List<WorksetPermissionId>();
         this.WorksetsToRelinquish = new List<WorksetPermissionId>();
         this.ElementsToKeepPermissions = new List<ElementPermissionId>();
         // The episode stays EpisodeId.Invalid until the caller assigns the episode it last saw.
         this.LastModificationEpisode = EpisodeId.Invalid;
         this.ChangeAllOrNone = true;
      }
   }
}
