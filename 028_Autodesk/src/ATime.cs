/*
 * An 8-byte native-layout struct that a native resetTime call resets in place through its pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ATime
{
  private int m_value;

  public static unsafe void Reset(ATime* time)
  {
    Module1.resetTime(time);
  }
}
