using System;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  [DataContract(Name="WorksetId", Namespace=Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
  public class WorksetId : ISerializableData, IComparable<WorksetId>, ICloneable
  {
     public const int invalidId = -1;
     public const int firstId = 0;

     static WorksetId sInvalid = new WorksetId( invalidId );

     [DataMember(Name="Id")]
     private int mId;

     public WorksetId()
        : this( invalidId )
     {}

     public WorksetId( int id )
     {
        mId = id;
     }

     public WorksetId( WorksetId worksetId )
        : this( worksetId.mId )
     {
     }

     public static WorksetId Invalid { get { return sInvalid; } }

     public int asInteger(){ return mId; }

     public bool isValid(){ return mId >= firstId; }

     public override string ToString()
     {
        return "WorksetId" + mId.ToString();
     }

     public void serialize( BinaryWriter writer )
     {
        writer.Write( mId );
     }

     public void deserialize( BinaryReader reader )
     {
        mId = reader.ReadInt32();
     }

     public override bool Equals(object obj)
     {
        var objAsWorksetId = obj as WorksetId;
        return !object.ReferenceEquals(objAsWorksetId, null)
            && this.mId.Equals(objAsWorksetId.mId)
            ;
     }
     public override int GetHashCode()
     {
        return mId;
     }

     #region Implementation of IComparable<WorksetId>

     /// <summary>
     /// Compares the current object with another object of the same type.
     /// </summary>
     /// <returns>
     /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the other parameter.Zero This object is equal to other. Greater than zero This object is greater than other.
     /// </returns>
     /// <param name="other">An object to compare with this object.</param>
     public int CompareTo( WorksetId other )
     {
        if ( ReferenceEquals( other, null ) )
        {
           return 1;
        }
        return this.mId - other.mId;
     }

     #endregion // Implementation of IComparable<WorksetId>


     /// <summary>
     /// Creates a new object that is a copy of the current instance.
     /// </summary>
     /// <returns>
     /// A new object that is a copy of this instance.
     /// </returns>
     /// <filterpriority>2</filterpriority>
     public Object Clone()
     {
        return new WorksetId(this);
     }
	}
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model

#pragma warning restore 1591
