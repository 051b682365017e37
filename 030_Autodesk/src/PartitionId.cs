/*
 * Four-byte value type matching a native class. Copying an instance is handed to a Module1
 * routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct PartitionId
{
	private int m_data;

	[SpecialName]
	public static unsafe void MarshalCopy(PartitionId* destination, PartitionId* source)
	{
		Module1.fnh(destination, source);
	}
}
