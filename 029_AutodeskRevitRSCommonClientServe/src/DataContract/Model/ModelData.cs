/*
 * Declares empty data-contract types that stand for error conditions of the model and permission
 * services. None has data members, so the type itself is the whole message sent to the other side.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System.ServiceModel;

   /// <summary>
   /// This file contains all ModelData DataContracts that are returned as
   /// faults.  They should not contain private data
   /// </summary>
   
   [DataContract(Name = "PermissionSourceCorruptionFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class PermissionSourceCorruptionFault
   {
   }

   [DataContract(Name = "PermissionsKeepOwnershipFailedFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class PermissionsKeepOwnershipFailedFault
   {
   }

   [DataContract(Name = "ModelFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelFault
   {
   }

   /// <summary>
   /// The contract name on the wire differs from the class name, so clients match on
   /// "ModelAreadyExistsFault", not on the class name.
   /// </summary>
   [DataContract(Name = "ModelAreadyExistsFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelAlreadyExistsFault
   {
   }

   [DataContract(Name = "ModelCorruptedFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelCorruptedFault
   {
   }

   [DataContract(Name = "ModelMissingFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelMissingFault
   {
   }

   [DataContract(Name = "ModelIncompatibleRollbackFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelIncompatibleRollbackFault
   {
   }

   [DataContract(Name = "ModelIncompatibleRelinquishFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelIncompatibleRelinquishFault
   {
   }

   [DataContract(Name = "ModelIncompatibleSTCWithoutSaveFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelIncompatibleSTCWithoutSaveFault
   {
   }

   [DataContract(Name = "ModelHasNewVersionFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelHasNewVersionFault
   {
   }
}
