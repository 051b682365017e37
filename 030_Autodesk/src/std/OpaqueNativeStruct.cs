/*
 * Field-less value type matching a native class. MarshalCopy does nothing.
 */
using System.Runtime.CompilerServices;

namespace std;
[NativeCppClass]
internal struct OpaqueNativeStruct
{
	[SpecialName]
	public static unsafe void MarshalCopy(OpaqueNativeStruct* destination, OpaqueNativeStruct* source)
	{
	}
}
