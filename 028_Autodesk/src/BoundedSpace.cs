/*
 * Reserves 152 bytes for a native value type with only an Int64 declared; AssignFrom leaves
 * copying to Module1.mmp.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


[StructLayout(LayoutKind.Sequential, Size = 152)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct BoundedSpace
{
   private Int64 storage;

   public static unsafe void AssignFrom(BoundedSpace* target, BoundedSpace* source)
   {
      Module1.mmp(target, source);
   }
};
