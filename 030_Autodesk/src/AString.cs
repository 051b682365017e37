/*
 * Eight-byte value type laid out to match a native class. Copying and destroying an instance are
 * handed to Module1 routines instead of being done on the field directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AString
{
	private long m_data;

	[SpecialName]
	public static unsafe void MarshalCopy(AString* destination, AString* source)
	{
		Module1.ebt(destination, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(AString* target)
	{
		Module1.fnv(target);
	}
}
