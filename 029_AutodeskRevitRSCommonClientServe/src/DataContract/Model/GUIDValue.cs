/*
 * Wraps a System.Guid for data-contract and binary use. Its text form is "GUID" followed by the
 * standard GUID string, and the string constructor strips that prefix before parsing, so ToString
 * output round-trips. Binary form is the 16 bytes from Guid.ToByteArray, and ordering compares
 * those bytes one by one. The empty GUID counts as invalid.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;
   using System.IO;

   [DataContract(Name = "GUIDValue", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public struct GUIDValue : ISerializableData, IComparable<GUIDValue>
   {
      private const string mLabel = "GUID";
      public const int GUIDBufferLength = 16;


      public GUIDValue(Guid GUID)
      {
         mGuid = GUID;
      }


      /// <summary>
      /// Removes the 4-character "GUID" label and parses the rest with Guid.Parse, which throws on
      /// badly formed text. Null or blank input throws ArgumentNullException.
      /// </summary>
      public GUIDValue(string guidString)
      {
         if (string.IsNullOrWhiteSpace(guidString))
            throw new ArgumentNullException("guidString");
         mGuid = Guid.Parse(guidString.Remove(0, Label.Length));
      }


      public bool isValid()
      {
         return mGuid != Guid.Empty;
      }


      private static GUIDValue sInvalid = new GUIDValue(System.Guid.Empty);

      public static GUIDValue Invalid
      {
         get { return sInvalid; }
      }

      public static GUIDValue NewGUIDValue()
      {
         return new GUIDValue(System.Guid.NewGuid());
      }

      public override string ToString()
      {
         return Label + mGuid.ToString();
      }

      #region ISerializableData class members

      public Guid GUID
      {
         get { return mGuid; }
      }

      [DataMember(Name = "Guid")]
      private Guid mGuid;

      /// <summary>
      /// Always writes exactly 16 bytes, the length that deserialize reads.
      /// </summary>
      public void serialize(BinaryWriter writer)
      {
         byte[] guidInBytes = mGuid.ToByteArray();
         writer.Write(guidInBytes);
      }

      /// <summary>
      /// ReadBytes returns fewer bytes when the stream ends early. In that case this throws
      /// EndOfStreamException and leaves the current value unchanged.
      /// </summary>
      public void deserialize(BinaryReader reader)
      {
         byte[] guidInBytes = reader.ReadBytes(GUIDValue.GUIDBufferLength);
         if (guidInBytes == null || guidInBytes.Length < GUIDValue.GUIDBufferLength)
         {
            throw new System.IO.EndOfStreamException();
         }
         mGuid = new Guid(guidInBytes);
      }

      #endregion


      #region Object Class

      public override bool Equals(object obj)
      {
         if (obj is GUIDValue)
         {
            GUIDValue guidValue = (GUIDValue)obj;
            return !Object.ReferenceEquals(guidValue, null) ? mGuid.Equals(guidValue.mGuid) : false;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return mGuid.GetHashCode();
      }

      #endregion


      /// <summary>
      /// Compares in ToByteArray order and returns the difference of the first bytes that differ.
      /// For example, 0x10 against 0x0A gives 6. For the first eight bytes this order is not the
      /// order of the hex digits shown by ToString.
      /// </summary>
      public int CompareTo(GUIDValue other)
      {
         if (Object.ReferenceEquals(other, null))
         {
            return 1;
         }

         byte[] bytes1 = mGuid.ToByteArray();
         byte[] bytes2 = other.GUID.ToByteArray();
         for (int index = 0; index < GUIDBufferLength; index++)
         {
            if (bytes1[index] != bytes2[index])
            {
               return (bytes1[index] - bytes2[index]);
            }
         }
         return 0;
      }

      #region Equality operators

      /// <summary>
      /// Equality compares the wrapped GUIDs through Equals, and != is its negation.
      /// </summary>
      public static bool operator ==(GUIDValue guidValue1, GUIDValue guidValue2)
      {
         if (Object.ReferenceEquals(guidValue1, guidValue2))
            return true;

         if (Object.ReferenceEquals(guidValue1, null) || Object.ReferenceEquals(guidValue2, null))
            return false;

         // Otherwise perform implementation specific equality check.
         return guidValue1.Equals((GUIDValue)guidValue2);
      }


      public static bool operator !=(GUIDValue guidValue1, GUIDValue guidValue2)
      {
         return !(guidValue1 == guidValue2);
      }


      #endregion
      private static string Label
      {
         get
         {
            return mLabel;
         }
      }

   } // End of the class GUIDValue
}
