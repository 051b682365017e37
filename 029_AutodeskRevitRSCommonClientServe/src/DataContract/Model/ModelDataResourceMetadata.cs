/*
 * Holds a resource's size as an unsigned 64-bit value, settable only through the constructor or
 * data-contract deserialization.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;

   [DataContract(Name = "ModelDataResourceMetadata", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelDataResourceMetadata
   {
      public ModelDataResourceMetadata()
      {
      }

      public ModelDataResourceMetadata(UInt64 resourceSize)
      {
         ResourceSize = resourceSize;
      }

      [DataMember(Name = "ResourceSize")]
      public UInt64 ResourceSize { get; private set; }
   }
}
