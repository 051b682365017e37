/*
 * Four-byte value type matching a native class. MarshalCopy copies its single int directly instead
 * of calling a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CoreId
{
	private int m_data;

	[SpecialName]
	public static unsafe void MarshalCopy(CoreId* destination, CoreId* source)
	{
		*(int*)destination = *(int*)source;
	}
}
