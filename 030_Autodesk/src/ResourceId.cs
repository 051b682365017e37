/*
 * 16-byte value type matching a native class that declares only an eight-byte field. Destruction
 * is handed to a Module1 routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ResourceId
{
	private long m_data;

	[SpecialName]
	public static unsafe void MarshalDestroy(ResourceId* target)
	{
		Module1.fns(target);
	}
}
