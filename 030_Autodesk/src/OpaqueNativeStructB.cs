/*
 * Field-less value type matching a native class. MarshalCopy does nothing.
 */
using System.Runtime.CompilerServices;

[NativeCppClass]
internal struct OpaqueNativeStructB
{
	[SpecialName]
	public static unsafe void MarshalCopy(OpaqueNativeStructB* destination, OpaqueNativeStructB* source)
	{
	}
}
