using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// Reserves exactly 8 bytes so the struct can stand in for the native string inside native layouts.
/// Changing Size changes every layout that embeds it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AString
{
   /// <summary>
   /// We don't care about entries in here, we just allocate enough room for
   /// it; so we only need to make up an array that's large enough.
   /// </summary>
   private Int64 invalid; // Largest type -  cross platform

   /// <summary>
   /// Assignment goes through a native call instead of a raw byte copy, so the native side controls
   /// how the contents are copied.
   /// </summary>
   public static unsafe void AssignFrom(AString* target, AString* source)
   {
      Module1.iqj(target, source);
   }

   /// <summary>
   /// Destruction must also go through native code; freeing the 8 bytes alone would not run the
   /// native cleanup.
   /// </summary>
   public static unsafe void Destroy(AString* target)
   {
      Module1.lez(target);
   }
}
