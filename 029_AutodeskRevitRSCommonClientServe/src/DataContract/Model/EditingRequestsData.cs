using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   /// <summary>
   /// A class representing a response from the server to check if there are any pending access requests.
   /// </summary>
   [DataContract( Name = "EditingRequestsData", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class EditingRequestsData
   {
      public EditingRequestsData()
      {
         this.RequestIdsToGrant = new List<PermissionRequestId>();
         this.ElementIdsToExcludeFromGrant = new List<ElementPermissionId>();
         this.RequestIdsToDeny = new List<PermissionRequestId>();
         this.RequestIdsToRetract = new List<PermissionRequestId>();
      }

      [DataMember( Name = "RequestIdsToGrant" )]
      public ICollection<PermissionRequestId> RequestIdsToGrant { get; private set; }

      // The following should be sorted for efficient serialization, so we don't pay for the worst scenario twice.
      // This assumes the vast majority of requests will be granted and that many rooms are registered from the one place.
      [DataMember( Name = "ElementIdsToExcludeFromGrant" )]
      public ICollection<ElementPermissionId> ElementIdsToExcludeFromGrant { get; private set; }

      // Client-side only tracking for how many elements in ElementIdsToExcludeFromGrant are to be granted.
      public int ElemCountToGrant { get; set; }

      [DataMember( Name = "RequestIdsToDeny" )]
      public ICollection<PermissionRequestId> RequestIdsToDeny { get; private set; }

      [DataMember( Name = "RequestIdsToRetract" )]
      public ICollection<PermissionRequestId> RequestIdsToRetract { get; private set; }
   }
}
