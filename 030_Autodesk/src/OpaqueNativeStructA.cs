/*
 * Field-less value type matching a native class. MarshalCopy does nothing.
 */
using System.Runtime.CompilerServices;

[NativeCppClass]
internal struct OpaqueNativeStructA
{
	[SpecialName]
	public static unsafe void MarshalCopy(OpaqueNativeStructA* destination, OpaqueNativeStructA* source)
	{
	}
}
