using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess
{
   /// <summary>
   /// Credentials used as an authentication for data write access requests.
   /// </summary>
   [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class DataWritingCredentials
   {
      /// <summary>
      /// Path to the model containing the element that is to be accessed.
      /// </summary>
      [DataMember(Name = "Path")]
      public string Path { get; private set; }

      /// <summary>
      /// Access key used as an authentication for data write access requests.
      /// It can be used to ask server for permission to access the S3 bucket.
      /// </summary>
      [DataMember(Name = "AccessKey")]
      public string AccessKey { get; private set; }

      /// <summary>
      /// Secret access key corresponding to the public access key.
      /// It can be used to ask server for permission to access the S3 bucket.
      /// </summary>
      [DataMember(Name = "SecretAccessKey")]
      public string SecretAccessKey { get; private set; }

      /// <summary>
      /// Session token used to prove identity when requesting permission to write data.
      /// </summary>
      [DataMember(Name = "SessionToken")]
      public string SessionToken { get; private set; }

      /// <summary>
      /// The expiration time of the access key.
      /// </summary>
      [DataMember(Name = "Expiration")]
      public DateTime Expiration { get; private set; }

      /// <summary>
      /// Default constructor.
      /// </summary>
      /// <remarks>
      /// Necessary for serialization, can also be used programmatically to create credentials that are set
      /// in member fields afterwards.
      /// </remarks>
      public DataWritingCredentials()
      {

      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="path">Model path.</param>
      /// <param name="accessKey">Public access key.</param>
      /// <param name="secretAccessKey">Private access key.</param>
      /// <param name="sessionToken">Session token.</param>
      /// <param name="expiration">Of the keys.</param>
      public DataWritingCredentials(string path, string accessKey, string secretAccessKey, string sessionToken,
          DateTime expiration)
      {
         this.Path = path;
         this.AccessKey = accessKey;
         this.SecretAccessKey = secretAccessKey;
         this.SessionToken = sessionToken;
         this.Expiration = expiration;
      }

      /// <summary>
      /// Creates a deep copy of another instance.
      /// </summary>
      /// <param name="other">Instance to copy from.</param>
      public DataWritingCredentials(DataWritingCredentials other)
      {
         this.Path = other.Path;
         this.AccessKey = other.AccessKey;
         this.SecretAccessKey = other.SecretAccessKey;
         this.SessionToken = other.SessionToken;
         this.Expiration = other.Expiration;
      }

      public override string ToString()
      {
         return "DataWritingCredentials(" + this.Path + ", " + this.AccessKey + ")";
      }
   }

   /// <summary>
   /// Fault signaling that a user has no permission to access an object.
   /// </summary>
   [DataContract(Name = "ModelAccessDeniedFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class ModelAccessDeniedFault
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ModelAccessDeniedFault() {}
   }

   /// <summary>
   /// Fault signaling that a user cannot access an object due to resource contention.
   /// </summary>
   [DataContract(Name = "ModelAccessContentionFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class ModelAccessContentionFault
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ModelAccessContentionFault() {}
   }

   /// <summary>
   /// Fault signaling that the model data access token has expired.
   /// </summary>
   [DataContract(Name = "ModelDataAccessTokenExpiredFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class ModelDataAccessTokenExpiredFault
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ModelDataAccessTokenExpiredFault() {}
   }

   /// <summary>
   /// Fault signaling that the model data access token is invalid (404).
   /// </summary>
   [DataContract(Name = "ModelDataAccessTokenInvalidFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class ModelDataAccessTokenInvalidFault
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ModelDataAccessTokenInvalidFault() {}
   }

   /// <summary>
   /// This class represents the data access token for the ModelAccess service.
   /// </summary>
   [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class ModelDataAccessToken : ISerializableData, IComparable<ModelDataAccessToken>
   {
      /// <summary>
      /// Access GUID
      /// </summary>
      [DataMember(Name = "AccessGuid")]
      public GUIDValue AccessGuid { get; private set; }

      /// <summary>
      /// The date on which the dataObject was marked as being modified.
      /// </summary>
      [DataMember(Name = "CreationDate")]
      public EpisodeGuid CreationDate { get; private set; }

      /// <summary>
      /// Special instance of ModelDataAccessToken used for READ operation
      /// </summary>
      public static readonly ModelDataAccessToken ModelDataAccessNoUpdateToken = new ModelDataAccessToken(
          new GUIDValue(new Guid("00000000-0000-0000-0000-000000000001")), 
          new EpisodeGuid(new GUIDValue(new Guid("00000000-0000-0000-0000-000000000001")))
      );

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <remarks>
      /// Can be used to create data access token that are set in member fields afterwards.
      /// </remarks>
      public ModelDataAccessToken()
      {
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="guid">GUID of an element or model.</param>
      /// <param name="creationDate">The newly defined last modification time or other custom date information.</param>
      public ModelDataAccessToken(GUIDValue guid, EpisodeGuid creationDate)
      {
         this.AccessGuid = guid;
         this.CreationDate = creationDate;
      }

      /// <summary>
      /// Creates a deep copy of another instance.
      /// </summary>
      /// <param name="other">Instance to copy from.</param>
      public ModelDataAccessToken(ModelDataAccessToken other)
      {
         this.AccessGuid = other.AccessGuid;
         this.CreationDate = other.CreationDate;
      }

      public override String ToString()
      {
         return "ModelDataAccessToken" + this.AccessGuid.ToString();
      }

      /// <summary>
      /// Serialize this instance.
      /// </summary>
      /// <param name="writer">The serialization writer.</param>
      public virtual void serialize(System.IO.BinaryWriter writer)
      {
         this.AccessGuid.serialize(writer);
      }

      /// <summary>
      /// Deserialize this instance.
      /// </summary>
      /// <param name="reader">The serialization reader.</param>
      public virtual void deserialize(System.IO.BinaryReader reader)
      {
         GUIDValue accessGuid = this.AccessGuid;
         accessGuid.deserialize(reader);
         this.AccessGuid = accessGuid;
      }

      /// <summary>
      /// Compare this instance to another.
      /// </summary>
      /// <param name="other">The instance to compare to.</param>
      public virtual int CompareTo(ModelDataAccessToken other)
      {
         if (System.Object.ReferenceEquals(other, null))
         {
            return 1;
         }
         return this.AccessGuid.CompareTo(other.AccessGuid);
      }

      public override bool Equals(object obj)
      {
         ModelDataAccessToken other = obj as ModelDataAccessToken;
         if (!object.ReferenceEquals(other, null))
            return this.AccessGuid.Equals(other.AccessGuid);
         return false;
      }

      public override int GetHashCode()
      {
         return this.AccessGuid.GetHashCode();
      }
   }

   /// <summary>
   /// Configuration information on the server how to store content.
   /// </summary>
   /// <remarks>
   /// Whether content is stored in a local disk, S3 bucket or other cloud provider if dependent of
   /// the server configuration.
   /// </remarks>
   [DataContract(Name = "RevitServerStorageConfiguration", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.ModelAccess")]
   public class RevitServerStorageConfiguration
   {
      public RevitServerStorageConfiguration()
      {

      }

      public RevitServerStorageConfiguration(Dictionary<string, string> attributes, string providerName)
      {
         this.Attributes = attributes;
         this.ProviderName = providerName;
      }

      /// <summary>
      /// The service that will provide the content.
      /// </summary>
      [DataMember(Name = "ProviderName")]
      public string ProviderName { get; private set; }

      /// <summary>
      /// Attributes that further detail where the content is stored.
      /// </summary>
      [DataMember(Name = "Attributes")]
      public Dictionary<string, string> Attributes { get; private set; }
   }
}
