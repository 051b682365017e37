using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   /// <summary>
   /// Identifier for an element, consisting of an integer.
   /// </summary>
   [DataContract( Name = "ElementId", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class ElementId : ISerializableData, IComparable<ElementId>, ICloneable
   {
      /// <summary>
      /// Id set to represent an id that is invalid or uninitialized.
      /// </summary>
      public const int invalidId = -1;

      private static ElementId sInvalid = new ElementId( invalidId );

      /// <summary>
      /// Id set to represent the smallest element id.
      /// </summary>
      public const int firstId = 0;

      [DataMember( Name = "Id" )]
      private int mId;

      /// <summary>
      /// The default constructor is intended to construct an invalid element id, where a member's value is assigned afterwards by a separate function call.
      /// </summary>
      public ElementId() : this( invalidId ) { }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="id">Id of an element.</param>
      public ElementId( int id )
      {
         this.mId = id;
      }

      /// <summary>
      /// Copy-constructor.
      /// </summary>
      /// <param name="elemId">ElementId of the element.</param>
      public ElementId( ElementId elemId ) : this( elemId.mId ) { }

      /// <summary>
      /// Invalid ElementId.
      /// </summary>
      public static ElementId Invalid
      {
         get { return sInvalid; }
      }

      /// <summary>
      /// Returns the ID as an integer.
      /// </summary>
      /// <returns>Integer representation of the ID.</returns>
      public int asInteger()
      {
         return mId;
      }

      /// <summary>
      /// Checks whether the ID is valid.
      /// </summary>
      /// <returns>True if the ID is valid, false otherwise.</returns>
      public bool isValid()
      {
         return mId >= 0;
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>
      public override String ToString()
      {
         return "ElementId" + mId;
      }

      public void serialize( System.IO.BinaryWriter writer )
      {
         writer.Write( mId );
      }

      public void deserialize( System.IO.BinaryReader reader )
      {
         mId = reader.ReadInt32();
      }

      public override bool Equals( object obj )
      {
         ElementId other = obj as ElementId;
         return !object.ReferenceEquals( other, null ) && this.mId.Equals( other.mId );
      }

      public override int GetHashCode()
      {
         return (int)this.mId;
      }

      public int CompareTo( ElementId other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         // This would only work if there could be less than 0x7FFFFFFF ids. The product of assignment
         // buffer size and assignment buffers may hit this.
         return this.mId - other.mId;
      }

      public object Clone()
      {
         return new ElementId( this.asInteger() );
      }
   }
}
