/*
 * Four-byte value type matching a native class. Copying an instance is handed to a Module1
 * routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct FailureMessageKey
{
	private int m_data;

	[SpecialName]
	public static unsafe void MarshalCopy(FailureMessageKey* destination, FailureMessageKey* source)
	{
		Module1.fnt(destination, source);
	}
}
