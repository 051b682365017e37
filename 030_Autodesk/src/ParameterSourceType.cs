/*
 * 16-byte value type matching a native class but declaring only one int. Copying is handed to a
 * Module1 routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct ParameterSourceType
{
	private int m_data;

	[SpecialName]
	public static unsafe void MarshalCopy(ParameterSourceType* destination, ParameterSourceType* source)
	{
		Module1.foh(destination, source);
	}
}
