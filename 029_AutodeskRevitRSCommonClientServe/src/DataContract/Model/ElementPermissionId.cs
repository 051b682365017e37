using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   /// <summary>
   /// Identifier for an element permission, consisting of a GUID and an element id.
   /// </summary>
   [DataContract( Name = "ElementPermissionId", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class ElementPermissionId : PermissionId, IComparable<ElementPermissionId>
   {
      [DataMember( Name = "OriginalElementId" )]
      private OriginalElementId mOriginalElementId;

      private int mHashCode = 0;

      public ElementPermissionId( GUIDValue guid, OriginalElementId originalElementId ) : base( guid )
      {
         this.mOriginalElementId = originalElementId;
      }

      public ElementPermissionId( ElementPermissionId elemId ) : base( elemId.mGuid )
      {
         this.mOriginalElementId = elemId.mOriginalElementId;
      }

      // The default constructor is intended to construct an invalid id, where a member's value is assigned afterwards by a separate function call.
      public ElementPermissionId() : base( GUIDValue.Invalid )
      {
         this.mOriginalElementId = OriginalElementId.Invalid;
      }

      /// <summary>
      /// Assign the contents of other into this class.
      /// </summary>
      /// <param name="other">A class to copy from.</param>
      public void assign( ElementPermissionId other )
      {
         this.GUIDValue = other.GUIDValue;
         this.mOriginalElementId = other.mOriginalElementId;
         this.mHashCode = 0;
      }

      public override bool isValid()
      {
         return base.isValid() && this.mOriginalElementId.isValid();
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>

      public override String ToString()
      {
         return String.Format( "ElementPermissionId({0},{1})", this.mOriginalElementId.ToString(), base.ToString() );
      }

      public OriginalElementId OriginalElementId
      {
         get { return mOriginalElementId; }
      }

      public override void serialize( System.IO.BinaryWriter writer )
      {
         this.mOriginalElementId.serialize( writer );
         base.serialize( writer );
      }

      public override void deserialize( System.IO.BinaryReader reader )
      {
         this.mOriginalElementId.deserialize( reader );
         base.deserialize( reader );
      }

      public int CompareTo( ElementPermissionId other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }

         // Sort by OriginalElementId first as query will sort by that first
         int val = this.mOriginalElementId.CompareTo( other.mOriginalElementId );
         if ( val != 0 )
            return val;

         // Then sort by guid, not really needed, but let's be complete
         return base.CompareTo( other );
      }

      public override int CompareTo( PermissionId other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         ElementPermissionId otherEpId = other as ElementPermissionId;
         if ( !object.ReferenceEquals( otherEpId, null ) )
            return this.CompareTo( otherEpId );
         else
            return base.CompareTo( other );
      }

      public override bool Equals( object obj )
      {
         ElementPermissionId other = obj as ElementPermissionId;
         return !object.ReferenceEquals( other, null ) && this.mOriginalElementId.Equals( other.mOriginalElementId ) && base.Equals( other );
      }

      public override int GetHashCode()
      {
         if ( mHashCode == 0 )
         {
            // Cantor pairing function
            int guidHash = base.GetHashCode();
            int elemIdHash = this.mOriginalElementId.GetHashCode();
            Int64 val = guidHash + elemIdHash; 
            val = ( ( val ) * (val + 1) / 2 ) + elemIdHash;
            mHashCode = val.GetHashCode();
         }
         return mHashCode;
      }

      public override object Clone()
      {
         return new ElementPermissionId( this );
      }
   }

   /// <summary>
   /// Identifier for a standard sorted tree.
   /// </summary>
   [Newtonsoft.Json.JsonArray]
   [CollectionDataContract( Name = "SortedSet", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class SortedSet<T> : ICollection<T> where T : IComparable<T>
   {
      public struct Enumerator : global::System.Collections.Generic.IEnumerator<T>
      {
         public Enumerator( SortedDictionary<T, T>.KeyCollection.Enumerator enumerator )
         {
            mEnumerator = enumerator;
         }

         object global::System.Collections.IEnumerator.Current
         {
            get { return this.mEnumerator.Current; }
         }

         public T Current
         {
            get { return this.mEnumerator.Current; }
         }

         public bool MoveNext()
         {
            return this.mEnumerator.MoveNext();
         }

         public void Dispose()
         {
            this.mEnumerator.Dispose();
         }

         public void Reset()
         {
            global::System.Collections.IEnumerator boxed = this.mEnumerator;
            boxed.Reset();
            this.mEnumerator = (SortedDictionary<T, T>.KeyCollection.Enumerator)boxed;
         }

         private SortedDictionary<T, T>.KeyCollection.Enumerator mEnumerator;
      }

      [DataMember]
      private SortedDictionary<T, T> m_set;

      /// <summary>
      /// Default constructor.
      /// </summary>
      public SortedSet() 
      {
         m_set = new SortedDictionary<T, T>();
      }

      /// <summary>
      /// Copy constructor.
      /// </summary>
      public SortedSet( SortedSet<T> otherSet )
      {
         m_set = new SortedDictionary<T, T>( otherSet.m_set );
      }

      #region IEnumerable

      global::System.Collections.Generic.IEnumerator<T> global::System.Collections.Generic.IEnumerable<T>.GetEnumerator()
      {
         return new SortedSet<T>.Enumerator( m_set.Keys.GetEnumerator() );
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return new SortedSet<T>.Enumerator( m_set.Keys.GetEnumerator() );
      }

      #endregion

      /// <summary>
      /// Alternate constructor with custom ordering.
      /// </summary>
      public SortedSet( System.Collections.Generic.IComparer<T> comparer )
      {
         m_set = new SortedDictionary<T, T>( comparer );
      }

      /// <summary>
      /// Copy constructor with custom ordering .
      /// </summary>
      public SortedSet( SortedSet<T> otherSet, System.Collections.Generic.IComparer<T> comparer )
      {
         m_set = new SortedDictionary<T, T>( otherSet.m_set, comparer );
      }

      public int Count
      {
         get { return m_set.Count; }
      }

      public bool IsReadOnly
      {
         get { return false; }
      }

      public void Add( T item )
      {
         m_set.Add( item, item );
      }

      public bool Insert( T item )
      {
         bool added = !this.Contains( item );
         if ( added )
         {
            this.Add( item );
         }
         return added;
      }

      /// <summary>
      /// Returns item, only if exists, else null.
      /// </summary>
      /// <param name="item">Item.</param>
      /// <returns>Item if exists, else null.</returns>
      public T TryGet( T item )
      {
         T val;
         m_set.TryGetValue( item, out val );

         return val;
      }

      public void Clear()
      {
         m_set.Clear();
      }

      public bool Contains( T item )
      {
         return m_set.ContainsKey( item );
      }

      public void CopyTo( T[] array, int arrayIndex )
      {
         m_set.Keys.CopyTo( array, arrayIndex );
      }

      public bool Remove( T item )
      {
         return m_set.Remove( item );
      }

      /// <summary>
      /// Check to see if two sets are equal.
      /// </summary>
      /// <param name="obj">The object to compare to.</param>
      /// <returns>True if equal, false otherwise.</returns>
      public override bool Equals( object obj )
      {
         // Check for reference equality, as it is really cheap.
         if ( object.ReferenceEquals( obj, this ) )
            return true;

         SortedSet<T> otherSet = obj as SortedSet<T>;
         if ( !object.ReferenceEquals( otherSet, null ) )
         {
            if ( this.Count == otherSet.Count )
            {
               System.Collections.Generic.IEnumerator<T> thisEnumerator = ( (System.Collections.Generic.IEnumerable<T>)this ).GetEnumerator();
               System.Collections.Generic.IEnumerator<T> otherEnumerator = ( (System.Collections.Generic.IEnumerable<T>)otherSet ).GetEnumerator();
               do
               {
                  T thisCurrent = thisEnumerator.Current;
                  T otherCurrent = otherEnumerator.Current;

                  if ( !object.ReferenceEquals( thisCurrent, null ) )
                  {
                     if ( !thisCurrent.Equals( otherCurrent ) )
                     {
                        return false;
                     }
                  }
                  else if ( !object.ReferenceEquals( otherCurrent, null ) )
                  {
                     return false;
                  }

               }
               while ( thisEnumerator.MoveNext() && otherEnumerator.MoveNext() );
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Hash code for the object.
      /// </summary>
      /// <returns>A hash code.</returns>
      public override int GetHashCode()
      {
         int hash = 0;
         unchecked
         {
            foreach ( T item in m_set.Keys )
            {
               hash = hash * 31 + ( object.ReferenceEquals( item, null ) ? 0 : item.GetHashCode() );
            }
         }
         return hash;
      }
   }

   /// <summary>
   /// A class representing a collection of element ids sorted.
   /// </summary>
   [Newtonsoft.Json.JsonArray]
   [CollectionDataContract( Name = "ElementPermissionIdSet", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class ElementPermissionIdSet : SortedSet<ElementPermissionId>, ISerializableData
   {
      /// <summary>
      /// Default constructor, creating an empty collection.
      /// </summary>
      public ElementPermissionIdSet()
      {
      }

      /// <summary>
      /// Constructor, creating a new instance based on a collection of ElementPermissIds.
      /// </summary>
      /// <param name="ids">Collection of ElementPermissionId instances.</param>
      public ElementPermissionIdSet( System.Collections.Generic.IEnumerable<ElementPermissionId> ids )
      {
         foreach ( ElementPermissionId elemPermId in ids )
         {
            this.Add( elemPermId );
         }
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>
      public override String ToString()
      {
         System.Text.StringBuilder list = new System.Text.StringBuilder( String.Format( "ElementPermissionIdSet (Count={0}) (", this.Count ) );
         foreach ( ElementPermissionId elemPermId in this )
         {
            list.Append( elemPermId.ToString() ).Append( ", " );
         }
         if ( this.Count > 0 )
         {
            list.Remove( list.Length - 2, 2 );
         }
         return list.Append( ")" ).ToString();
      }

      public void serialize( System.IO.BinaryWriter writer )
      {
         int size = this.Count;

         writer.Write( size );
         foreach ( ElementPermissionId elemPermId in this )
         {
            elemPermId.serialize( writer );
         }
      }

      public void deserialize( System.IO.BinaryReader reader )
      {
         // Clear any old content.
         this.Clear();

         try
         {
            int size = reader.ReadInt32();
            for ( int i = 0; i < size; i++ )
            {
               ElementPermissionId idElem = new ElementPermissionId();
               idElem.deserialize( reader );
               this.Add( idElem );
            }
         }
         catch ( System.Exception )
         {
            this.Clear();
            throw;
         }
      }
   }
}
