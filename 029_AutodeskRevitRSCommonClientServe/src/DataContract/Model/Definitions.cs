using System;
using System.IO;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   #region IValidationCheck

   /// <summary>
   /// Interface to check if an object is valid.
   /// </summary>
   public interface IValidationCheck
   {
      /// <summary>
      /// Returns if the instance is valid.
      /// </summary>
      /// <returns>True if valid, false otherwise.</returns>
      bool isValid();
   }

   #endregion // IValidationCheck

   #region IModelIdentityExtractor

   /// <summary>
   /// Interface to extract a ModelIdentity object from an instance.
   /// </summary>
   public interface IModelIdentityExtractor
   {
      /// <summary>
      /// Returns a new ModelIdentity object.
      /// </summary>
      /// <returns>Valid ModelIdentity object.</returns>
      ModelIdentity extractModelIdentity();
   }

   #endregion // IModelIdentityExtractor

   #region Serialization

   /// <summary>
   /// Interface to abstract the serialization and deserialization of data into a stream.
   /// </summary>
   public interface ISerializableData
   {
      void serialize(BinaryWriter writer);
      void deserialize(BinaryReader reader);
   }

   #endregion // Serialization

   #region Versioning / Resources / Resource Map / Versioned Resourced Map

   /// <summary>
   /// Specifies the DataFormatVersion.
   /// </summary>
   [DataContract(Name = "DataFormatVersion", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum DataFormatVersion
   {
      /// <summary>
      /// The beginning version.
      /// </summary>
      [EnumMember]
      First = 0,
      /// <summary>
      /// Indicates that the content documents should be streamed separately.
      /// </summary>
      [EnumMember]
      HaveContentDocumentsStream = 1,
      /// <summary>
      /// Indicates that the transmission data should be streamed separately.
      /// </summary>
      [EnumMember]
      HaveTransmissionDataStream = 2,
      /// <summary>
      /// Indicates that the project information should be streamed separately.
      /// </summary>
      [EnumMember]
      HaveProjectInformationStream = 3,
      /// <summary>
      /// Indicates that the link instance data should be streamed separately.
      /// </summary>
      [EnumMember]
      HaveLinkDataStream = 4,
      /// <summary>
      /// The latest version.
      /// </summary>
      Latest = HaveLinkDataStream
   };

   /// <summary>
   /// Specifies the types of data that can be accessed.
   /// </summary>
   [DataContract(Name = "ModelDataResourceType", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum ModelDataResourceType
   {
      /// <summary>
      /// The invalid type.
      /// </summary>
      [EnumMember]
      Invalid = -1,
      /// <summary>
      /// Global data that does not change.
      /// </summary>
      [EnumMember]
      GlobalData = 0,
      /// <summary>
      /// History table.
      /// </summary>
      [EnumMember]
      HistoryTable = 1,
      /// <summary>
      /// External element table.
      /// </summary>
      [EnumMember]
      ElementTable = 2,
      /// <summary>
      /// Content documents.
      /// </summary>
      [EnumMember]
      ContentDocuments = 3,
      /// <summary>
      /// Workset table.
      /// </summary>
      [EnumMember]
      WorksetTable = 4,
      /// <summary>
      /// Increment data (such as Links, DWGs, etc.)
      /// </summary>
      [EnumMember]
      IncrementTable = 5,
      /// <summary>
      /// Formats data.
      /// </summary>
      [EnumMember]
      Formats = 6,
      /// <summary>
      /// Model contents.
      /// </summary>
      [EnumMember]
      Contents = 7,
      /// <summary>
      /// Model preview.
      /// </summary>
      [EnumMember]
      Preview = 8,
      /// <summary>
      /// Basic file information.
      /// </summary>
      [EnumMember]
      BasicFileInfo = 9,
      /// <summary>
      /// Transmission data.
      /// </summary>
      [EnumMember]
      TransmissionData = 10,
      /// <summary>
      /// Project information.
      /// </summary>
      [EnumMember]
      ProjectInformation = 11,
      /// <summary>
      /// A stream for test only, may not include as part of the model general read process.
      /// </summary>
      [EnumMember]
      ElementStream = 12,
      /// <summary>
      /// The permissions data stream.
      /// </summary>
      [EnumMember]
      PermissionsData = 13,
      /// <summary>
      /// The backup element and workset permissions data stream.
      /// </summary>
      [EnumMember]
      BackupElementsAndWorksetsPermissionData = 14,
      /// <summary>
      /// The link data stream.
      /// </summary>
      /// <remarks>
      /// The definition of this format was introduced in version 2015.  Prior to version 2015, this data was embedded in the project information.  This caused performance issues for some clients in the RL4 version of this API.  Because of that, it was decided to break out this data into it's own segment.
      /// </remarks>
      [EnumMember]
      LinkData = 15,

      /// <summary>
      /// The first valid enum value.
      /// </summary>
      First = GlobalData,
      /// <summary>
      /// The last valid enum value.
      /// </summary>
      Last = LinkData,
   };

   /// <summary>
   /// Specifies the ModelDataResource write action.
   /// </summary>
   [DataContract(Name = "ModelDataResourceWriteAction", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum ModelDataResourceWriteAction
   {
      /// <summary>
      /// Add the resource files
      /// </summary>
      [EnumMember]
      Add,
      /// <summary>
      /// Update the resource files
      /// </summary>
      [EnumMember]
      Update,
      /// <summary>
      /// Remove the resource files
      /// </summary>
      [EnumMember]
      Delete,
   };

   #endregion

   #region Common

   /// <summary>
   /// Describes the model version release.
   /// </summary>
   [DataContract(Name = "ProductReleaseVersion", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum ProductReleaseVersion
   {
      /// <summary>
      /// The release before 2014
      /// </summary>
      [EnumMember]
      VersionPre2014 = 0,
      /// <summary>
      /// The 2014 release
      /// </summary>
      [EnumMember]
      Version2014 = 1,
      /// <summary>
      /// The 2015 release
      /// </summary>
      [EnumMember]
      Version2015 = 2,
      /// <summary>
      /// The 2016 release
      /// </summary>
      [EnumMember]
      Version2016 = 3,
      /// <summary>
      /// The 2017 release
      /// </summary>
      [EnumMember]
      Version2017 = 4,
      /// <summary>
      /// The latest release
      /// </summary>
      Latest = Version2017,
   };

   #endregion // Common

   #region ModelLocationType

   /// <summary>
   /// This enum specifies the Model Location type.
   /// </summary>
   [DataContract(Name = "ModelLocationType", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum ModelLocationType
   {
      /// <summary>
      /// Indicates that the Model Location is on server.
      /// </summary>
      [EnumMember]
      Server = 1,
      /// <summary>
      /// Indicates that the Model Location is on cloud.
      /// </summary>
      [EnumMember]
      Cloud = 2,
   }

   #endregion

   #region PermissionDefinitions

   /// <summary>
   /// This enum specifies the Permission type.
   /// </summary>
   [DataContract(Name = "PermissionType", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum PermissionType
   {
      /// <summary>
      /// An invalid type.
      /// </summary>
      [EnumMember]
      Unspecified = 0,
      /// <summary>
      /// User-specified permissions.
      /// </summary>
      [EnumMember]
      User = 1,
      /// <summary>
      /// Element-specified permissions.
      /// </summary>
      [EnumMember]
      Element = 2,
      /// <summary>
      /// Workset-specified permissions.
      /// </summary>
      [EnumMember]
      Workset = 3,
      /// <summary>
      /// Request for changed permissions.
      /// </summary>
      [EnumMember]
      Request = 4,
      /// <summary>
      /// Marks the first valid permissiontype
      /// </summary>
      FirstPermissionType = User,
      /// <summary>
      /// Marks the last valid permission type
      /// </summary>
      LastPermissionType = Request,
   }

   #endregion // PermissionDefinitions

   #region Permissions Format Version

   /// <summary>
   /// Specifies the PermissionFormatVersion.
   /// </summary>
   [DataContract(Name = "PermissionsFormatVersion", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public enum PermissionsFormatVersion
   {
      /// <summary>
      /// The beginning version.
      /// </summary>
      [EnumMember]
      First = 0,
      /// <summary>
      /// Added the modifier field.
      /// </summary>
      [EnumMember]
      AddModifierField = 1,
      /// <summary>
      /// Marks the incremental change to support TransactionName in forbidden element reporting
      /// </summary>
      [EnumMember]
      UseTransaction = AddModifierField,
      /// <summary>
      /// Marks the incremental change that reports the readable element information for Request.
      /// </summary>
      [EnumMember]
      AddReadableElementInfoInRequest = 2,
      /// <summary>
      /// Added support for Element and Target Models.
      /// </summary>
      [EnumMember]
      AddPermissionsData = 3,
      /// <summary>
      /// The latest version.
      /// </summary>
      Latest = AddPermissionsData
   };

   #endregion // Permissions Format Version
}
