/*
 * A 32-bit episode number stored as a value type and serialized as one Int32. Values from 0 up are
 * regular episodes, -1 is invalid, and -8531 marks an element deleted from the central model.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;
   using System.IO;

   [DataContract(Name = "EpisodeId", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public struct EpisodeId : ISerializableData, IComparable<EpisodeId>
   {
      public EpisodeId(Int32 id)
      {
         mId = id;
      }

      private static EpisodeId sInvalid = new EpisodeId(invalidId);

      public static EpisodeId Invalid
      {
         get { return sInvalid; }
      }

      [DataMember(Name = "Id")]
      private Int32 mId;

      public const Int32 firstId = 0;

      public const Int32 invalidId = -1;

      public const Int32 deletedId = -8531;

      public Int32 asInteger()
      {
         return mId;
      }

      /// <summary>
      /// Valid means 0 or above, or exactly the deleted marker. For example, -8531 is valid but -1
      /// and -5 are not.
      /// </summary>
      public bool isValid()
      {
         return (mId >= firstId) || mId == deletedId;
      }


      public override string ToString()
      {
         return "EpisodeId" + mId;
      }

      /// <summary>
      /// Builds a new value holding -8531 on each call. Because EpisodeId is a struct, Equals
      /// compares this by value.
      /// </summary>
      public static EpisodeId DeletedFromCentralEpisodeId
      {
         get
         {
            return new EpisodeId(EpisodeId.deletedId);
         }
      }


      public void serialize(BinaryWriter writer)
      {
         writer.Write(mId);
      }

      public void deserialize(BinaryReader reader)
      {
         mId = reader.ReadInt32();
      }

      /// <summary>
      /// Returns the difference of the two numbers. For example, 3 compared with 7 gives -4.
      /// </summary>
      public int CompareTo(EpisodeId other)
      {
         return mId - other.mId;
      }

      public override bool Equals(object obj)
      {
         if (obj is EpisodeId)
         {
            EpisodeId episodeId = (EpisodeId)obj;
            return !Object.ReferenceEquals(episodeId, null) ?
               mId.Equals(episodeId.mId) :
               false;
         }
         return false;
      }

      public override int GetHashCode()
      {
         // Uses the number itself as the hash, so equal ids always hash the same.
         return mId;
      }

   }
}
