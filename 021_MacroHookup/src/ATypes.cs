/*
 * Declares fixed-size value types that mirror native layouts and expose static, pointer-based
 * helpers. Assignment and destruction are forwarded to Module1 routines, except in CoreId, whose
 * 4-byte value is copied directly. Each StructLayout Size sets the struct's full footprint, so the
 * single private field does not describe the whole contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct TransactionIdentity
{
    private long data;

    public static unsafe void Assign(TransactionIdentity* target, TransactionIdentity* source)
    {
        Module1.AssignTransactionIdentity(target, source);
    }

    public static unsafe void Destroy(TransactionIdentity* target)
    {
        Module1.DestroyTransactionIdentity(target);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ResourceId
{
    private long data;

    public static unsafe void Reset(ResourceId* target)
    {
        Module1.ResetResourceId(target);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct LongHandle
{
    private long data;

    public static unsafe void Assign(LongHandle* target, LongHandle* source)
    {
        Module1.AssignLongHandle(target, source);
    }

    /// <summary>
    /// Destruction is routed to Module1.FreeGcHandle rather than to a routine named after this
    /// type.
    /// </summary>
    public static unsafe void Destroy(LongHandle* target)
    {
        Module1.FreeGcHandle(target);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CoreId
{
    private int data;

    public static unsafe void Assign(CoreId* target, CoreId* source)
    {
        *target = *source;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 27)]
[NativeCppClass, UnsafeValueType]
internal struct OpaqueBlock
{
    private long data;
}
