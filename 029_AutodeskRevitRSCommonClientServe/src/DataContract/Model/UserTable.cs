using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using System.IO;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  [DataContract(Name="UserTable", Namespace=Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
  public class UserTable : ISerializableData
  {
    [DataMember(Name="IdToNameList")]
    List<UserName> mIdToNameList;

    public UserTable()
    {
       mIdToNameList = new List<UserName>();
    }

    public UserTable( UserTable other )
    {
       mIdToNameList = new List<UserName>( other.mIdToNameList );
    }

    public int clear()
    {
       int numberCleared = mIdToNameList.Count;
       mIdToNameList.Clear();
       return numberCleared;
    }

    public int Size { get { return mIdToNameList.Count; } }

    public UserName[] getAllNames()
    {
       return mIdToNameList.ToArray();
    }

    public bool has( UserId userId )
    {
       if( object.ReferenceEquals( userId, null ) )
       {
          throw new ArgumentNullException( "userId" );
       }

       if ( ! userId.isValid() )
       {
          throw new ArgumentException( "userId is not valid" );
       }
       return userId.asShort() < mIdToNameList.Count;
    }

    public bool has( UserName userName )
    {
       if( object.ReferenceEquals( userName, null ) )
       {
          throw new ArgumentNullException( "userName" );
       }

       if( userName.isNoOne() )
       {
          throw new ArgumentException( "userName is null or empty");
       }

       return mIdToNameList.Contains( userName );
    }

    /// <summary>
    /// Gets the user name from its Id.
    /// </summary>
    /// <param name="userId">
    /// [in] The UserId value. A UserId value returned by a call to this UserTable interface's addName().
    /// </param>
    /// <param name="userName">
    /// [out] The UserName provided against the userId at some point by calling the addName() function.
    /// </param>
    /// <return>
    /// Whether has a UserName at the given UserId. 
    /// Note that a false does not necessarily imply there cannot exist a user of that name. It means that the UserTable was not informed about
    /// any user name of that name, so far.
    /// </return>
    public bool getName( UserId userId, out UserName userName )
    {
       if( object.ReferenceEquals( userId, null ) )
       {
          throw new ArgumentNullException( "userId" );
       }

       if ( ! userId.isValid() )
       {
          throw new ArgumentException( "userId is not valid" );
       }
       userName = null;
       if ( userId.asShort() >= mIdToNameList.Count )
       {
          return false;
       }
       userName = new UserName( mIdToNameList[ (int)userId.asShort() ] );
       return true;      
    }

    /// <summary>
    /// Gets the Id associated to the given user name.
    /// </summary>
    /// <param name="userName">
    /// [in] The name for a user. Cannot be null or empty string, or UserName.NoOne.
    /// </param>
    /// <param name="userId">
    /// [out] The UserId value associated to the userName. An invalid userId may be returned if there is no such user name yet.
    /// </param>
    /// <returns>
    /// Whether has a UserId assigned to the given userName.
    /// </returns>
    public bool getId( UserName userName, out UserId userId )
    {
       if( object.ReferenceEquals( userName, null ) )
       {
          throw new ArgumentNullException( "userName" );
       }

       if( userName.isNoOne() )
       {
          throw new ArgumentException( "userName is null or empty");
       }

       int pos = mIdToNameList.IndexOf( userName );
       if ( pos == -1 )
       {
          userId = UserId.Unassigned;
          return false;
       }
       userId = new UserId((short)pos);
       return true;      
    }

    /// <summary>
    /// Add a user name.
    /// </summary>
    /// <param name="userName">
    /// [in] The name for a user. Cannot be null or UserName.NoOne.
    /// </param>
    /// <return>
    /// The UserId associated to the user name. An internal auto assigned ID is involved.
    /// </return>
    public UserId addName( UserName userName )
    {
       if( object.ReferenceEquals( userName, null ) )
       {
          throw new ArgumentNullException( "userName" );
       }

       if( userName.isNoOne() )
       {
          throw new ArgumentException( "userName is null or empty");
       }
       UserId userId = UserId.Unassigned;
       if( mIdToNameList.Contains( userName ) )
       { 
          getId( userName, out userId ); // already exists.
          return userId; 
       }
       
       int nextId = mIdToNameList.Count;
       mIdToNameList.Add( userName );
       userId = new UserId((short)nextId);
       return userId;
    }

    public void serialize(BinaryWriter writer)
    {
        var noOne = new UserName();
        for (int i = 0; i < mIdToNameList.Count; i++)
        {
            mIdToNameList[i].serialize(writer);
        }

        noOne.serialize(writer);
    }

    public void deserialize(BinaryReader reader)
    {
        var noOne = new UserName();
        clear();
        UserName userName = null;
        while (true)
        {
            userName = new UserName();
            userName.deserialize(reader);
            if (noOne.Equals(userName))
            {
                break;
            }

            addName(userName);
        }
    }
  }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model

#pragma warning restore 1591
