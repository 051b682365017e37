using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks
{
   #region LockEnums

   /// <summary>
   /// This enum specifies the Lock options. Multiple options are allowed, for example, LockRead | LockWrite.
   /// </summary>
   /// <remarks>
   /// Each option is specified as a power of 2 to enable combination with the | operator.
   /// </remarks>
   [Flags]
   public enum ModelLockOption
   {
      LockNone = 0,
      LockRead = 0x1,
      LockWrite = 0x2,
      /// <summary>
      /// LockNonExclusiveReadOrWrite only makes sense combined with the LockRead or LockWrite option, i.e. LockRead | LockNonExclusiveReadOrWrite or LockWrite | LockNonExclusiveReadOrWrite.
      /// </summary>
      LockNonExclusiveReadOrWrite = 0x80,
   }

   #endregion // LockEnums

   #region Lock Status Enum

   /// <summary>
   /// This enum specifies the Lock status.
   /// </summary>
   [DataContract(Name = "LockStatus", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Locks")]
   public enum LockStatus
   {
      /// <summary>
      /// The status could not be determined.
      /// </summary>
      [EnumMember]
      Unknown = 0,
      /// <summary>
      /// Indicates that the Lock was successfully obtained.
      /// </summary>
      [EnumMember]
      Locked = 1,
      /// <summary>
      /// Indicates that locks were successfully released.
      /// </summary>
      [EnumMember]
      Unlocked = 2,
      /// <summary>
      /// Indicates that the model is busy (already locked or isn't available)
      /// </summary>
      [EnumMember]
      Busy = 3,
      /// <summary>
      /// Indicates that the model is missing
      /// </summary>
      [EnumMember]
      Missing = 4,
      /// <summary>
      /// Indicates that the service gave up on getting the lock due to timeout
      /// </summary>
      [EnumMember]
      GaveUp = 5,
      /// <summary>
      /// Indicates that a request to lock was made, and it resulted in the model being locked.
      /// </summary>
      [EnumMember]
      WasLocked = 6,
      /// <summary>
      /// Indicates that a request to lock was made, but the model was not locked.
      /// </summary>
      [EnumMember]
      WasNotLocked = 7,
   }

   #endregion
}
