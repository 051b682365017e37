using System;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  [DataContract(Name="VersionNumber", Namespace=Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
  public class VersionNumber : IComparable<VersionNumber>
  {
    public VersionNumber( int version ) : this ( -1, version )
    {}

    public VersionNumber( int major, int minor )
    {
       Major = major;
       Minor = minor;  
    }

    public VersionNumber() : this( -1, -1) {}
    
    
    [DataMember(Name="Major")]
    public int Major { get; set; }
    [DataMember(Name="Minor")]
    public int Minor { get; set; }

    public int Version { get { return Minor; } }

    public bool isValid()
    {
       return ( Major != -1 || Minor != -1 );
    }

    public override string ToString()
    {
       string out_string = string.Format( "Major:{0}, Minor:{1}", Major, Minor );
       return out_string;
    }

    public override bool Equals(object obj) 
    {
        var objAsVersionNumber = obj as VersionNumber;
        return !object.ReferenceEquals( objAsVersionNumber, null)
            && this.Major == objAsVersionNumber.Major
            && this.Minor == objAsVersionNumber.Minor
            ;
    }
    public override int GetHashCode()
    {
       return ( Major * 33 + Minor ); // simple multiplicative hash; the major version is multiplied since the minor one changes most often.
    }

    #region Implementation of IComparable<VersionNumber>

    /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the other parameter.Zero This object is equal to other. Greater than zero This object is greater than other.
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public int CompareTo( VersionNumber other )
    {
        if ( ReferenceEquals( other, null ) )
        {
            return 1;
        }
        if ( this.Major == other.Major )
        {
            return this.Minor - other.Minor;
        }
        return ( this.Major - other.Major );
    }

    #endregion // Implementation of IComparable<VersionNumber>
  }

} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
#pragma warning restore 1591
