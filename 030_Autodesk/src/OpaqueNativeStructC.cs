/*
 * Field-less value type matching a native class. MarshalCopy does nothing.
 */
using System.Runtime.CompilerServices;

[NativeCppClass]
internal struct OpaqueNativeStructC
{
	[SpecialName]
	public static unsafe void MarshalCopy(OpaqueNativeStructC* destination, OpaqueNativeStructC* source)
	{
	}
}
