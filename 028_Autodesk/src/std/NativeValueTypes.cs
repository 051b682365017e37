/*
 * Declares fixed-size value types that reserve native layouts through StructLayout Size, each with
 * static helpers that take raw pointers. Copying takes one of three forms: a raw 4- or 8-byte
 * store, a call into Module1, or nothing for structs with no fields. ResourceId, FunctionId and
 * ProxyLinkHandle also route reset, clear or destroy through Module1.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// One Int32 fills all 4 bytes, yet copying still goes through Module1.lex rather than a raw store.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct FailureMessageKey
{
   private Int32 storage;

   public static unsafe void AssignFrom(FailureMessageKey* target, FailureMessageKey* source)
   {
      Module1.lex(target, source);
   }
}

/// <summary>
/// Has no fields and no Size, so AssignFrom has nothing to copy; the same holds for
/// NoOpValueTypeAlt, NoOpHandleType, CurveLoopOpenFlagSettingAccessor and StdEmptyWrapper.
/// </summary>
[NativeCppClass]
internal struct NoOpValueType
{
   public static unsafe void AssignFrom(NoOpValueType* target, NoOpValueType* source)
   {
   }
}

[NativeCppClass]
internal struct NoOpValueTypeAlt
{
   public static unsafe void AssignFrom(NoOpValueTypeAlt* target, NoOpValueTypeAlt* source)
   {
   }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ControlledConstDocAccess
{
   private Int64 storage;

   /// <summary>
   /// Copies all 8 bytes in one long store, matching the declared Size.
   /// </summary>
   public static unsafe void AssignFrom(ControlledConstDocAccess* target, ControlledConstDocAccess* source)
   {
      *(long*)target = *(long*)source;
   }
}

/// <summary>
/// Size 16 with one 8-byte field, so the other 8 bytes exist only through the layout; Reset passes
/// the value to Module1.lew.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ResourceId
{
   private Int64 storage;

   public static unsafe void Reset(ResourceId* target)
   {
      Module1.lew(target);
   }
}

/// <summary>
/// Size 16 with one 4-byte field; copying goes through Module1.lfh.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct ParameterSourceType
{
   private Int32 storage;

   public static unsafe void AssignFrom(ParameterSourceType* target, ParameterSourceType* source)
   {
      Module1.lfh(target, source);
   }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct PartitionId
{
   private Int32 storage;

   public static unsafe void AssignFrom(PartitionId* target, PartitionId* source)
   {
      Module1.ldy(target, source);
   }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CoreId
{
   private Int32 storage;

   /// <summary>
   /// A raw 4-byte store covers the whole declared Size.
   /// </summary>
   public static unsafe void AssignFrom(CoreId* target, CoreId* source)
   {
      *(int*)target = *(int*)source;
   }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DataAccessToken
{
   private Int64 storage;

   public static unsafe void AssignFrom(DataAccessToken* target, DataAccessToken* source)
   {
      Module1.lfd(target, source);
   }
}

/// <summary>
/// Size 24 with one 8-byte field; AssignFrom and Clear both go to Module1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct FunctionId
{
   private Int64 storage;

   public static unsafe void AssignFrom(FunctionId* target, FunctionId* source)
   {
      Module1.lhp(target, source);
   }

   public static unsafe void Clear(FunctionId* target)
   {
      Module1.lhq(target);
   }
}

[NativeCppClass]
internal struct NoOpHandleType
{
   public static unsafe void AssignFrom(NoOpHandleType* target, NoOpHandleType* source)
   {
   }
}

[NativeCppClass]
internal struct CurveLoopOpenFlagSettingAccessor
{
   public static unsafe void AssignFrom(CurveLoopOpenFlagSettingAccessor* target, CurveLoopOpenFlagSettingAccessor* source)
   {
   }
}

/// <summary>
/// Size 8 with only a 4-byte field, so a raw int copy would cover half of it; Module1.lft does the
/// copy.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HostOrLinkElementId
{
   private Int32 storage;

   public static unsafe void AssignFrom(HostOrLinkElementId* target, HostOrLinkElementId* source)
   {
      Module1.lft(target, source);
   }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ProxyLinkHandle
{
   private Int64 storage;

   public static unsafe void AssignFrom(ProxyLinkHandle* target, ProxyLinkHandle* source)
   {
      Module1.ikz(target, source);
   }

   public static unsafe void Destroy(ProxyLinkHandle* target)
   {
      // The handle pointer is cast to ProxyLink* so the native call receives the handle storage as
      // that type.
      Module1.lhr((ProxyLink*)target);
   }
}

namespace std
{
   /// <summary>
   /// StdValueWrapper and StdHandleWrapper copy their 8 bytes inline as one long.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)]
   [NativeCppClass]
   internal struct StdValueWrapper
   {
      private Int64 storage;

      public static unsafe void AssignFrom(StdValueWrapper* target, StdValueWrapper* source)
      {
         *(long*)target = *(long*)source;
      }
   }

   [NativeCppClass]
   internal struct StdEmptyWrapper
   {
      public static unsafe void AssignFrom(StdEmptyWrapper* target, StdEmptyWrapper* source)
      {
      }
   }

   [StructLayout(LayoutKind.Sequential, Size = 8)]
   [NativeCppClass]
   internal struct StdHandleWrapper
   {
      private Int64 storage;

      public static unsafe void AssignFrom(StdHandleWrapper* target, StdHandleWrapper* source)
      {
         *(long*)target = *(long*)source;
      }
   }
}
