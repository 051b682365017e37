/*
 * Lists element permission requests and can be written as a data-contract collection or as a JSON
 * array. Both the copying constructor and Clone clone each request, so the new list shares no
 * request objects with its source.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using Newtonsoft.Json;
   using System;
   using System.Collections.Generic;
   using System.Runtime.Serialization;

   [CollectionDataContract(Name = "ElementPermissionRequestList", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   [JsonArray]
   public class ElementPermissionRequestList : List<ElementPermissionRequest>, ICloneable
   {
      public ElementPermissionRequestList()
       : base()
      {
      }

      /// <summary>
      /// Each request is cloned as it is added. An empty sequence gives an empty list.
      /// </summary>
      public ElementPermissionRequestList(IEnumerable<ElementPermissionRequest> requests)
         : base()
      {
         foreach (ElementPermissionRequest request in requests)
         {
            Add(request.Clone() as ElementPermissionRequest);
         }
      }

       /// <summary>
       /// Deep copy: the result holds a new list of cloned requests, kept in the same order.
       /// </summary>
       public object Clone()
       {
           ElementPermissionRequestList l = new ElementPermissionRequestList();
           foreach (ElementPermissionRequest request in this)
           {
               l.Add(request.Clone() as ElementPermissionRequest);
           }
           return l;
       }
   }
}
