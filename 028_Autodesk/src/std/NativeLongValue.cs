/*
 * An 8-byte native-layout struct holding one long, which CopyAssign copies from source to target
 * through raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct NativeLongValue
  {
    private long m_value;

    public static unsafe void CopyAssign(NativeLongValue* target, NativeLongValue* source)
    {
      target->m_value = source->m_value;
    }
  }
}
