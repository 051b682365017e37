/*
 * Static helpers that work on native memory through raw pointers, reading and writing the leading
 * 4- or 8-byte word of each struct rather than named fields. Node, vector and map storage comes
 * from AllocateBlock in 24-byte elements and goes back through FreeBlock. Objects are built in
 * place with the placement form of @new and rolled back with delete if construction throws.
 * GCHandle slots keep managed objects reachable from native memory and must be released with
 * FreeGcHandle. The same pattern recurs for tree, vector, map, set and string types, and a factory
 * chooses a managed proxy class from a curve element's kind code.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Stores type in the first four bytes of self and leaves any later bytes untouched. Returning
    /// self lets callers chain the assignment.
    /// </summary>
    internal static EoaType* WriteIntValue(EoaType* self, int type)
    {
        *((int*)self) = type;
        return self;
    }
    /// <summary>
    /// Copies nothing from other; self is returned unchanged, so assignment has no effect on this
    /// type's memory.
    /// </summary>
    internal static NativeHandleValue* AssignNativeHandle(NativeHandleValue* self, NativeHandleValue* other)
    {
        return self;
    }
    /// <summary>
    /// Copies only the leading 4-byte int from rhs into self; any bytes past the first four are
    /// left as they were.
    /// </summary>
    internal static ElementIterationOptions* CopyIntValue(ElementIterationOptions* self, ElementIterationOptions* rhs)
    {
        *((int*)self) = *((int*)rhs);
        return self;
    }
    /// <summary>
    /// Passes the same address on as a TreeNodeAllocator.info pointer. ReleaseTreeSetInfo and
    /// ReleaseNativeBaseInfo use the same cast for their types.
    /// </summary>
    internal static void ReleaseTreeNodeInfo(TreeNodeHandle* self)
    {
        ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*)self);
    }
    internal static NoOpValueType* AssignNativeCell(NoOpValueType* self, NoOpValueType* other)
    {
        return self;
    }
    internal static NoOpValueTypeAlt* AssignNativeCellWrapper(NoOpValueTypeAlt* self, NoOpValueTypeAlt* other)
    {
        return self;
    }
    /// <summary>
    /// Reads the slot's 8 bytes as a signed value and casts it to unsigned. Either form is zero
    /// only for a null address, so the result is true for any stored pointer and false only for
    /// zero.
    /// </summary>
    internal static bool IsNonNullPointer(NativePointerSlot* self)
    {
        var isSet = ((UInt64)(*((Int64*)self)) != 0) ? 1 : 0;
        return isSet != 0;
    }
    /// <summary>
    /// Returns the stored pointer without a null check; use IsNonNullPointer first if the slot may
    /// be empty.
    /// </summary>
    internal static NativeNodePointer* GetNodePointer(NativePointerSlot* self)
    {
        return *((NativeNodePointer**)self);
    }
    /// <summary>
    /// Runs hpo on the pointed-to block before FreeBlock releases its memory, so the contents are
    /// torn down while still readable. The slot is then zeroed, which makes a second call a no-op
    /// because the null test fails.
    /// </summary>
    internal static void FreeNodePointer(NativePointerSlot* self)
    {
        var address = (UInt64)(*((Int64*)self));
        var isSet = (address != 0) ? 1 : 0;
        if (isSet != 0)
        {
            var node = (NativeNodePointer*)(address);
            hpo((NativeTreeHeader*)node);
            FreeBlock((void*)*((Int64*)self));
            *((Int64*)self) = 0;
        }
    }
    /// <summary>
    /// Returns the address of the slot, not the pointer it holds, so a caller can overwrite the
    /// stored pointer in place. GetNodePointerSlotAlt returns the same value.
    /// </summary>
    internal static NativeNodePointer** GetNodePointerSlot(NativePointerSlot* self)
    {
        return ((NativeNodePointer**)self);
    }
    internal static NativeNodePointer** GetNodePointerSlotAlt(NativePointerSlot* self)
    {
        return ((NativeNodePointer**)self);
    }
    internal static void NoOpTagAllocator(NativeTagAllocator* self)
    {
    }
    /// <summary>
    /// Reads the target through the shared ProxyLink view and reinterprets the result.
    /// CastProxyLinkB follows the same path with a different result type.
    /// </summary>
    internal static ds* CastProxyLinkA(ProxyLinkA* self)
    {
        return ((ds*)GetLinkTarget((ProxyLink*)self));
    }
    internal static dt* CastProxyLinkB(ProxyLinkB* self)
    {
        return ((dt*)GetLinkTarget((ProxyLink*)self));
    }
    /// <summary>
    /// Reinterprets the slot as an allocator at the same address; no memory is read or written.
    /// </summary>
    internal static NodeAllocator* CastNodeAllocator(NativePointerSlot* self)
    {
        return ((NodeAllocator*)self);
    }
    internal static NodeAllocator* IdentityNodeAllocator(NodeAllocator* self)
    {
        return self;
    }
    internal static void NoOpNodeAllocator(NodeAllocator* self)
    {
    }
    /// <summary>
    /// count is ignored because FreeBlock frees the whole block from the pointer alone.
    /// </summary>
    internal static void DeallocateNodes(NodeAllocator* allocator, NativeNodePointer* ptr, uint count)
    {
        FreeBlock(ptr);
    }
    /// <summary>
    /// Same as DeallocateNodes but takes an untyped pointer; count is again not read.
    /// </summary>
    internal static void DeallocateRaw(NodeAllocator* self, void* ptr, uint count)
    {
        FreeBlock(ptr);
    }
    /// <summary>
    /// The second argument to DestroyNode is always zero here.
    /// </summary>
    internal static void DeallocateNodePointer(NodeAllocator* allocator, NativeNodePointer* ptr)
    {
        DestroyNode(ptr, 0);
    }
    /// <summary>
    /// GCHandle.Alloc(object) creates a normal (strong) handle, so the Type object stays reachable
    /// until FreeGcHandle frees it. Whatever the slot held before is overwritten without being
    /// freed.
    /// </summary>
    internal static GcHandleSlot* InitGcHandle(GcHandleSlot* self, Type type)
    {
        var handle = (IntPtr)GCHandle.Alloc(type);
        *((IntPtr*)self) = handle;
        return self;
    }
    /// <summary>
    /// Allocates a new handle to the same target rather than copying the source handle value. The
    /// two slots then each own a handle and must each be freed. Converting a zero IntPtr to
    /// GCHandle throws InvalidOperationException, so source must hold a live handle.
    /// </summary>
    internal static GcHandleSlot* InitGcHandle(GcHandleSlot* self, GcHandleSlot* source)
    {
        var sourcePointer = new IntPtr(*((Int64*)source));
        var sourceHandle = (GCHandle)sourcePointer;
        var handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *((IntPtr*)self) = handle;
        return self;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeGcHandle(GcHandleSlot* self)
    {
        // Zeroing the slot after Free means a second call fails at the IntPtr-to-GCHandle
        // conversion, which throws for zero, instead of freeing a released handle again.
        var pointer = new IntPtr(*((Int64*)self));
        var handle = (GCHandle)pointer;
        handle.Free();
        *((Int64*)self) = 0;
    }
    /// <summary>
    /// Requests count elements of 24 bytes each through AllocateBlock with no placement hint; for
    /// example, a count of 4 asks AllocateBlock for 96 bytes. Memory from here is released with
    /// FreeBlock in DeallocateNodes.
    /// </summary>
    internal static NativeNodePointer* AllocateNodeStorage(NodeAllocator* allocator, uint count)
    {
        return ((NativeNodePointer*)(AllocateBlock(count, 24, null)));
    }
    /// <summary>
    /// Same 24-byte element size as AllocateNodeStorage, with the caller's hint passed through to
    /// AllocateBlock.
    /// </summary>
    internal static NativeNodePointer* AllocateNodeStorageWithHint(NodeAllocator* self, uint nObjects, void* hint)
    {
        return ((NativeNodePointer*)(AllocateBlock(nObjects, 24, hint)));
    }
    /// <summary>
    /// Returns its argument unchanged, with the same pointer type.
    /// </summary>
    internal static NativeNodePointer* IdentityNodePointer(NativeNodePointer* arg)
    {
        return ((arg));
    }
    internal static void ConstructNodeAt(NodeAllocator* allocator, NativeNodePointer* ptr, NativeNodePointer* value)
    {
        var node = (NativeNodePointer*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                hre(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
    /// <summary>
    /// Neither index nor allocator is read; this has the same effect as DeallocateNodePointer.
    /// </summary>
    internal static void DeallocateNodeAt(int index, NodeAllocator* allocator, NativeNodePointer* ptr)
    {
        DestroyNode(ptr, 0);
    }
    /// <summary>
    /// Same placement-construct and rollback sequence as ConstructNodeAt; index and allocator are
    /// not read.
    /// </summary>
    internal static void ConstructNodeAtWithIndex(int index, NodeAllocator* allocator, NativeNodePointer* ptr, NativeNodePointer* value)
    {
        var node = (NativeNodePointer*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                hre(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
    /// <summary>
    /// Takes the node through DestroyNode with zero as the second argument, like
    /// DeallocateNodePointer.
    /// </summary>
    internal static void DeallocateNodeRaw(NodeAllocator* self, NativeNodePointer* ptr)
    {
        DestroyNode(ptr, 0);
    }
    internal static void ReleaseTreeSetInfo(NativeTreeSet* self)
    {
        ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*)self);
    }
    /// <summary>
    /// Copies the header's first 8-byte word into target and returns target. The copy runs from
    /// self to target, the reverse of the usual self-first assignment order.
    /// </summary>
    internal static NativeTreeIterator* CopyTreeIterator(NativeTreeHeader* self, NativeTreeIterator* target)
    {
        *((Int64*)target) = *((Int64*)self);
        return target;
    }
    internal static void ReleaseNativeBaseInfo(NativeTreeBase* self)
    {
        ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*)self);
    }
    /// <summary>
    /// Dereferences self and returns the pointer stored in its first word, not the address of that
    /// word.
    /// </summary>
    internal static NativeTreeNode** GetTreeRootSlot(NativeTreeHeader* self)
    {
        return *((NativeTreeNode***)self);
    }
    internal static NativeTreeNode** CastTreeNodePointer(NativeTreeNode* node)
    {
        return ((NativeTreeNode**)(node));
    }
    /// <summary>
    /// Stores node in the iterator's first word; list is not read.
    /// </summary>
    internal static NativeTreeIterator* InitTreeIterator(NativeTreeIterator* self, NativeTreeNode* node, NativeTreeNodeList* list)
    {
        *((NativeTreeNode**)self) = node;
        return self;
    }
    /// <summary>
    /// Iterators compare by their first 8-byte word only, so two iterators are equal when they hold
    /// the same node address.
    /// </summary>
    internal static bool TreeIteratorEquals(NativeTreeIterator* self, NativeTreeIterator* right)
    {
        return *((Int64*)self) == *((Int64*)right);
    }
    internal static bool TreeIteratorNotEquals(NativeTreeIterator* self, NativeTreeIterator* right)
    {
        return *((Int64*)self) != *((Int64*)right);
    }
    /// <summary>
    /// Adds 16 bytes to the address stored in the header's first word. For a stored address of
    /// 4096, the result points at 4112. A zero word gives 16 rather than null, so the header must
    /// already hold a node.
    /// </summary>
    internal static NativeTreeNode** GetTreeHeadSlot(NativeTreeHeader* self)
    {
        return ((NativeTreeNode**)(*((Int64*)self) + 16));
    }
    /// <summary>
    /// Same as GetTreeHeadSlot but with an 8-byte offset; a stored 4096 gives 4104.
    /// </summary>
    internal static NativeTreeNode** GetTreeLeftSlot(NativeTreeHeader* self)
    {
        return ((NativeTreeNode**)(*((Int64*)self) + 8));
    }
    /// <summary>
    /// Hands the same address to hqx as a sentinel view, then returns self for chaining.
    /// </summary>
    internal static NativeTreeIterator* ResetTreeIterator(NativeTreeIterator* self)
    {
        hqx(((NativeTreeSentinel*)self));
        return self;
    }
    /// <summary>
    /// Writes node into the first word like InitTreeIterator; list is unused.
    /// </summary>
    internal static NativeTreeSentinel* InitTreeSentinel(NativeTreeSentinel* self, NativeTreeNode* node, NativeTreeNodeList* list)
    {
        *((NativeTreeNode**)self) = node;
        return self;
    }
    internal static NativeTreeNode* GetTreeSentinelNode(NativeTreeSentinel* self)
    {
        return *((NativeTreeNode**)self);
    }
    /// <summary>
    /// Same 24-byte placement construction and rollback as ConstructNodeAt.
    /// </summary>
    internal static void ConstructTreeNodeAt(NodeAllocator* self, NativeNodePointer* ptr, NativeNodePointer* value)
    {
        var node = (NativeNodePointer*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                hre(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
    internal static NativeTreeNode** IdentityTreeNodeSlot(NativeTreeNode** value)
    {
        return ((value));
    }
    internal static void NoOpTreeSetAllocator(NativeTreeSet* self, NativeTreeNode** ptr)
    {
    }
    /// <summary>
    /// Uses one temporary byte. If both pointers refer to the same byte, the value ends unchanged.
    /// </summary>
    internal static void SwapSByte(sbyte* left, sbyte* right)
    {
        var temp = *left;
        *left = *right;
        *right = temp;
    }
    internal static ElementId* IdentityElementId(ElementId* value)
    {
        return ((value));
    }
    internal static void NoOpTreeSetElementAllocator(NativeTreeSet* self, ElementId* ptr)
    {
    }
    internal static NativeTreeLink* IdentityTreeLink(NativeTreeHeader* self, NativeTreeLink* link)
    {
        return link;
    }
    /// <summary>
    /// Forwards both operands to lea as TreeNodeAllocator.info views and returns self. The other
    /// Assign methods that call lea follow this same shape.
    /// </summary>
    internal static NativeTreeSet* AssignTreeSet(NativeTreeSet* self, NativeTreeBase* right)
    {
        lea((TreeNodeAllocator.info*)self, (TreeNodeAllocator.info*)right);
        return self;
    }
    internal static NativeTreeLink* IdentityTreeLinkOwner(NativeTreeLinkOwner* self, NativeTreeLink* link)
    {
        return link;
    }
    internal static NativeTreeBase* AssignNativeBase(NativeTreeBase* self, NativeTreeBase* other)
    {
        lea((TreeNodeAllocator.info*)self, (TreeNodeAllocator.info*)other);
        return self;
    }
    /// <summary>
    /// Forwards to hrs on the base view with count and a null third argument.
    /// </summary>
    internal static NativeTreeNode* AllocateTreeNodes(NativeTreeSet* self, uint count)
    {
        return hrs(((NativeTreeBase*)self), count, null);
    }
    internal static void NoOpNativeAllocator(NativeTreeBase* allocator, NativeTreeNode** ptr)
    {
    }
    internal static sbyte* IdentityNativeSByte(sbyte* arg)
    {
        return ((arg));
    }
    internal static void NoOpElementIdAllocator(NativeTreeBase* allocator, ElementId* ptr)
    {
    }
    internal static TreeNodeHandle* AssignTreeNodeHandle(TreeNodeHandle* self, NativeTreeBase* other)
    {
        lea((TreeNodeAllocator.info*)self, (TreeNodeAllocator.info*)other);
        return self;
    }
    internal static NativeTreeSet* AssignTreeSetFromHandle(NativeTreeSet* self, TreeNodeHandle* right)
    {
        lea((TreeNodeAllocator.info*)self, (TreeNodeAllocator.info*)right);
        return self;
    }
    internal static void ConstructTreeNodeSlot(NativeTreeSet* self, NativeTreeNode** ptr, NativeTreeNode** value)
    {
        var slot = (NativeTreeNode**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    /// <summary>
    /// Index, allocator and ptr are all ignored; nothing is released.
    /// </summary>
    internal static void NoOpTreeNodeSlotAllocator(int index, NativeTreeBase* allocator, NativeTreeNode** ptr)
    {
    }
    internal static void NoOpElementIdSlotAllocator(int index, NativeTreeBase* allocator, ElementId* ptr)
    {
    }
    internal static NativeTreeBase* AssignNativeBaseFromHandle(NativeTreeBase* self, TreeNodeHandle* other)
    {
        lea((TreeNodeAllocator.info*)self, (TreeNodeAllocator.info*)other);
        return self;
    }
    internal static NativeTreeNode** IdentityTreeNodeSlotAlt(NativeTreeNode** arg)
    {
        return ((arg));
    }
    /// <summary>
    /// Identical to ConstructTreeNodeSlot apart from the allocator type.
    /// </summary>
    internal static void ConstructNodeSlotAt(NativeTreeBase* allocator, NativeTreeNode** ptr, NativeTreeNode** value)
    {
        var slot = (NativeTreeNode**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    internal static void NoOpNodeSlot(NativeTreeBase* self, NativeTreeNode** ptr)
    {
    }
    internal static void NoOpElementIdSlot(NativeTreeBase* self, ElementId* ptr)
    {
    }
    /// <summary>
    /// Same 8-byte slot construction; index is not read.
    /// </summary>
    internal static void ConstructNodeSlotAtWithIndex(int index, NativeTreeBase* allocator, NativeTreeNode** ptr, NativeTreeNode** value)
    {
        var slot = (NativeTreeNode**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    /// <summary>
    /// Same 8-byte slot construction as ConstructNodeSlotAt.
    /// </summary>
    internal static void ConstructNodeSlotRaw(NativeTreeBase* self, NativeTreeNode** ptr, NativeTreeNode** value)
    {
        var slot = (NativeTreeNode**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    internal static ElementId* IdentityElementIdAlt(ElementId* arg)
    {
        return ((arg));
    }
    /// <summary>
    /// value is not read; self is returned as is.
    /// </summary>
    internal static std._Wrap_int* IdentityIntWrapper(std._Wrap_int* self, int value)
    {
        return self;
    }
    internal static void NoOpIteratorBase(std._Iterator_base0* self, void* container)
    {
    }
    /// <summary>
    /// The error code value is the leading 4-byte int of the object.
    /// </summary>
    internal static int GetErrorCodeValue(std.error_code* self)
    {
        return *((int*)self);
    }
    /// <summary>
    /// Compares addresses only. Two distinct category objects never compare equal here, even if
    /// their contents match.
    /// </summary>
    internal static bool ErrorCategoryEquals(std.error_category* self, std.error_category* right)
    {
        var isSame = ((void*)self == (void*)right) ? 1 : 0;
        return isSame != 0;
    }
    /// <summary>
    /// Like GetErrorCodeValue, returns the first int of the condition object.
    /// </summary>
    internal static int GetErrorConditionValue(std.error_condition* self)
    {
        return *((int*)self);
    }
    /// <summary>
    /// Passes the object on to leh through its std.exception view. ThrowSystemError and
    /// ThrowRuntimeError follow the same path.
    /// </summary>
    internal static void ThrowIosFailure(std.ios_base.failure* self)
    {
        leh((std.exception*)self);
    }
    internal static void ThrowSystemError(std.system_error* self)
    {
        leh((std.exception*)self);
    }
    internal static NativeRuntimeErrorBase* AssignRuntimeErrorBase(NativeRuntimeErrorBase* self, NativeRuntimeErrorBase* other)
    {
        return self;
    }
    internal static NativeStringAllocator* AssignStringAllocator(NativeStringAllocator* self, NativeStringAllocator* other)
    {
        return self;
    }
    internal static void ThrowRuntimeError(std.runtime_error* self)
    {
        leh((std.exception*)self);
    }
    /// <summary>
    /// Calls hvk with true and 0 as the fixed trailing arguments.
    /// </summary>
    internal static void FreeStringBase(NativeStringBase* self)
    {
        hvk(self, true, 0);
    }
    /// <summary>
    /// A zero count returns first1 without calling memmove. Otherwise memmove, which allows
    /// overlapping ranges, moves count bytes and its returned destination is passed back. Because
    /// elements are single bytes, count is also the number of characters, so 5 moves 5 bytes.
    /// </summary>
    internal static sbyte* MoveStringChars(sbyte* first1, sbyte* first2, ulong count)
    {
        var result = ((count == 0) ? first1 : ((sbyte*)(memmove(first1, first2, count))));
        return result;
    }
    /// <summary>
    /// Returns ulong.MaxValue (2^64 - 1). The Alt and B variants return the same constant.
    /// </summary>
    internal static ulong MaxStringAllocatorSize(NativeStringAllocator* self)
    {
        return 18446744073709551615UL;
    }
    internal static ulong MaxStringAllocatorSizeAlt(NativeStringAllocator* allocator)
    {
        return 18446744073709551615UL;
    }
    internal static ulong MaxStringAllocatorSizeB(NativeStringAllocatorB* self)
    {
        return 18446744073709551615UL;
    }
    /// <summary>
    /// One less than the allocator maximum, 2^64 - 2.
    /// </summary>
    internal static ulong MaxStringBaseSize(NativeStringBase* self)
    {
        return 18446744073709551614UL;
    }
    internal static sbyte* AllocateStringChars(ulong count, sbyte* hint)
    {
        void* memory = null;
        var failed = false;
        if (count != 0)
        {
            if (18446744073709551615UL < count)
            {
                failed = true;
            }
            else
            {
                memory = @new(count);
                failed = memory == null;
            }
        }
        if (failed)
        {
            leu();
            return null;
        }
        return ((sbyte*)(memory));
    }
    /// <summary>
    /// Same logic as AllocateStringChars; the allocator argument is not read.
    /// </summary>
    internal static sbyte* AllocateStringCharsFromAllocator(NativeStringAllocator* self, ulong count)
    {
        void* memory = null;
        var failed = false;
        if (count != 0)
        {
            if (18446744073709551615UL < count)
            {
                failed = true;
            }
            else
            {
                memory = @new(count);
                failed = memory == null;
            }
        }
        if (failed)
        {
            leu();
            return null;
        }
        return ((sbyte*)(memory));
    }
    /// <summary>
    /// Same logic again for the B allocator type.
    /// </summary>
    internal static sbyte* AllocateStringCharsFromAllocatorB(NativeStringAllocatorB* self, ulong count)
    {
        void* memory = null;
        var failed = false;
        if (count != 0)
        {
            if (18446744073709551615UL < count)
            {
                failed = true;
            }
            else
            {
                memory = @new(count);
                failed = memory == null;
            }
        }
        if (failed)
        {
            leu();
            return null;
        }
        return ((sbyte*)(memory));
    }
    internal static void ConstructStringPointerAt(NativeStringAllocator* self, sbyte** ptr, sbyte** value)
    {
        var slot = (sbyte**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    /// <summary>
    /// Same as ConstructStringPointerAt; the allocator is not read.
    /// </summary>
    internal static void ConstructStringPointerSlot(NativeStringAllocator* allocator, sbyte** ptr, sbyte** value)
    {
        var slot = (sbyte**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    internal static sbyte** IdentityStringPointerSlot(sbyte** arg)
    {
        return ((arg));
    }
    /// <summary>
    /// Same 8-byte construction for the B allocator type.
    /// </summary>
    internal static void ConstructStringPointerAtB(NativeStringAllocatorB* self, sbyte** ptr, sbyte** value)
    {
        var slot = (sbyte**)(@new(8, ptr));
        var constructed = false;
        try
        {
            if (slot != null)
            {
                *slot = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(slot, ptr);
            }
        }
    }
    /// <summary>
    /// Nothing is released; both arguments are unused, as in the two methods below.
    /// </summary>
    internal static void NoOpStringPointerSlot(NativeStringAllocator* self, sbyte** ptr)
    {
    }
    internal static void NoOpStringPointerAllocator(NativeStringAllocator* allocator, sbyte** ptr)
    {
    }
    internal static void NoOpStringPointerAllocatorB(NativeStringAllocatorB* self, sbyte** ptr)
    {
    }
    /// <summary>
    /// count is not read; delete receives only the pointer.
    /// </summary>
    internal static void DeallocateStringChars(NativeStringAllocator* self, sbyte* ptr, ulong count)
    {
        delete(ptr);
    }
    internal static void DeallocateStringCharsB(NativeStringAllocatorB* self, sbyte* ptr, ulong count)
    {
        delete(ptr);
    }
    internal static NativeStringAllocator* IdentityStringAllocator(NativeStringAllocator* self)
    {
        return self;
    }
    internal static NativeStringAllocatorB* IdentityStringAllocatorB(NativeStringAllocatorB* self)
    {
        return self;
    }
    /// <summary>
    /// Returns the allocator argument; self is not read.
    /// </summary>
    internal static NativeStringAllocatorB* IdentityStringAllocatorC(NativeStringOwner* self, NativeStringAllocatorB* allocator)
    {
        return allocator;
    }
    /// <summary>
    /// Copies one byte from right to left.
    /// </summary>
    internal static void AssignSByte(sbyte* left, sbyte* right)
    {
        *left = *right;
    }
    internal static sbyte* IdentitySByte(sbyte* value)
    {
        return ((value));
    }
    /// <summary>
    /// Stores -1 in the first 32 bits and returns self; later bytes are not touched.
    /// </summary>
    internal static ElementId* makeInvalidElementId(ElementId* self)
    {
        *((Int32*)self) = -1;
        return self;
    }
    internal static CurveLoopOpenFlagSettingAccessor* AssignCurveLoopFlagSetting(CurveLoopOpenFlagSettingAccessor* self, CurveLoopOpenFlagSettingAccessor* other)
    {
        return self;
    }
    /// <summary>
    /// Neither argument is read and nothing is copied.
    /// </summary>
    internal static void NoOpMemoryCopy(ulong count, void* destination)
    {
    }
    /// <summary>
    /// count is an element count for 8-byte elements, so a count of 3 moves 24 bytes. memmove
    /// handles overlapping ranges, and isTrivial is not read.
    /// </summary>
    internal static void MoveMemoryBlocks(void* toObj, void* fromObj, ulong count, bool isTrivial)
    {
        memmove(toObj, fromObj, count * 8);
    }
    internal static ElementId* IdentityElementIdSlot(ElementId* arg)
    {
        return ((arg));
    }
    /// <summary>
    /// Stores arg as the wrapper's first word and returns self.
    /// </summary>
    internal static std.tv* AssignElementIdPointer(std.tv* self, ElementId* arg)
    {
        *((ElementId**)self) = arg;
        return self;
    }
    /// <summary>
    /// Copies the single 8-byte word from right into self.
    /// </summary>
    internal static StdValueWrapper* AssignTreeHandle(StdValueWrapper* self, StdValueWrapper* right)
    {
        *((Int64*)self) = *((Int64*)right);
        return self;
    }
    /// <summary>
    /// Reinterprets the address through std.tv; the pointer value does not change.
    /// </summary>
    internal static StdEmptyWrapper* CastTreeHandle(StdValueWrapper* self)
    {
        return ((StdEmptyWrapper*)(((std.tv*)self)));
    }
    internal static StdEmptyWrapper* AssignTreeHandleAlt(StdEmptyWrapper* self, StdEmptyWrapper* other)
    {
        return self;
    }
    /// <summary>
    /// Calls lfu once and casts its result to int. Codes 1 through 12 each select one proxy class;
    /// for example, 4 yields a DetailLineProxy and 9 a ModelArcProxy. Any other value, including 0
    /// or a negative code, falls to the general CurveElementProxy. The owned flag is passed
    /// unchanged to whichever constructor runs. The result is returned as object.
    /// </summary>
    internal static object CurveElement_CurveElem_CustomCreator(CurveElem* pNativeObj, bool owned)
    {
        Autodesk.Revit.Proxy.DB.ElementProxy proxy;
        switch ((int)lfu(pNativeObj))
        {
            case 1:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.Structure.AreaReinforcementCurveProxy(pNativeObj, owned);
                    break;
                }
            case 2:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.CurveByPointsProxy(pNativeObj, owned);
                    break;
                }
            case 3:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.SymbolicCurveProxy(pNativeObj, owned);
                    break;
                }
            case 4:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.DetailLineProxy(pNativeObj, owned);
                    break;
                }
            case 5:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.DetailArcProxy(pNativeObj, owned);
                    break;
                }
            case 6:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.DetailEllipseProxy(pNativeObj, owned);
                    break;
                }
            case 7:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.DetailNurbSplineProxy(pNativeObj, owned);
                    break;
                }
            case 8:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.ModelLineProxy(pNativeObj, owned);
                    break;
                }
            case 9:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.ModelArcProxy(pNativeObj, owned);
                    break;
                }
            case 10:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.ModelEllipseProxy(pNativeObj, owned);
                    break;
                }
            case 11:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.ModelHermiteSplineProxy(pNativeObj, owned);
                    break;
                }
            case 12:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.ModelNurbSplineProxy(pNativeObj, owned);
                    break;
                }
            default:
                {
                    proxy = new Autodesk.Revit.Proxy.DB.CurveElementProxy(pNativeObj, owned);
                    break;
                }
        }
        return proxy;
    }
    /// <summary>
    /// Same non-zero test as IsNonNullPointer, applied to a vector slot.
    /// </summary>
    internal static bool IsNonNullVectorSlot(NativeVectorSlot* self)
    {
        var isSet = ((UInt64)(*((Int64*)self)) != 0) ? 1 : 0;
        return isSet != 0;
    }
    internal static NativeVectorNode* GetVectorNodePointer(NativeVectorSlot* self)
    {
        return *((NativeVectorNode**)self);
    }
    /// <summary>
    /// Returns the slot's own address so the stored node pointer can be replaced.
    /// </summary>
    internal static NativeVectorNode** GetVectorNodePointerSlot(NativeVectorSlot* self)
    {
        return ((NativeVectorNode**)self);
    }
    internal static void NoOpVectorSlot(NativeVectorAllocatorA* self)
    {
    }
    /// <summary>
    /// Passes the same address to hyq as a sentinel view and returns self.
    /// </summary>
    internal static NativeMapHeader* ClearMapHeader(NativeMapHeader* self)
    {
        hyq(((NativeMapSentinel*)self));
        return self;
    }
    /// <summary>
    /// Headers are equal when their first 8-byte words match.
    /// </summary>
    internal static bool MapHeaderEquals(NativeMapHeader* self, NativeMapHeader* right)
    {
        return *((Int64*)self) == *((Int64*)right);
    }
    /// <summary>
    /// Same non-zero test for a map slot.
    /// </summary>
    internal static bool IsNonNullMapSlot(NativeMapSlot* self)
    {
        var isSet = ((UInt64)(*((Int64*)self)) != 0) ? 1 : 0;
        return isSet != 0;
    }
    internal static NativeMapNode* GetMapNodePointer(NativeMapSlot* self)
    {
        return *((NativeMapNode**)self);
    }
    internal static NativeMapNode** GetMapNodePointerSlot(NativeMapSlot* self)
    {
        return ((NativeMapNode**)self);
    }
    internal static void NoOpMapSlot(crs.zg* self)
    {
    }
    /// <summary>
    /// Passes the same address to hze as a sentinel view and returns self.
    /// </summary>
    internal static NativeSetHeader* ClearSetHeader(NativeSetHeader* self)
    {
        hze(((NativeSetSentinel*)self));
        return self;
    }
    internal static bool SetHeaderEquals(NativeSetHeader* self, NativeSetHeader* right)
    {
        return *((Int64*)self) == *((Int64*)right);
    }
    /// <summary>
    /// Same teardown order as FreeNodePointer: ice runs on the block, FreeBlock releases the
    /// memory, and the slot is cleared, so repeated calls do nothing.
    /// </summary>
    internal static void FreeVectorNodes(NativeVectorSlot* self)
    {
        var address = (UInt64)(*((Int64*)self));
        var isSet = (address != 0) ? 1 : 0;
        if (isSet != 0)
        {
            var node = (NativeVectorNode*)(address);
            ice((NativeMapBase*)node);
            FreeBlock((void*)*((Int64*)self));
            *((Int64*)self) = 0;
        }
    }
    internal static NativeVectorNode** GetVectorNodePointerSlotAlt(NativeVectorSlot* self)
    {
        return ((NativeVectorNode**)self);
    }
    internal static NativeVectorAllocator* CastVectorAllocator(NativeVectorSlot* self)
    {
        return ((NativeVectorAllocator*)self);
    }
    /// <summary>
    /// Returns the pointer stored in the first word, as GetTreeRootSlot does for trees.
    /// </summary>
    internal static NativeMapNodePointer** GetMapBaseRootSlot(NativeMapBase* self)
    {
        return *((NativeMapNodePointer***)self);
    }
    /// <summary>
    /// Adds 16 to the stored address and 8 in the Left variant below, the same offsets the tree
    /// header uses; a zero word again gives a non-null result.
    /// </summary>
    internal static NativeMapNodePointer** GetMapBaseHeadSlot(NativeMapBase* self)
    {
        return (NativeMapNodePointer**)(*((Int64*)self) + 16);
    }
    internal static NativeMapNodePointer** GetMapBaseLeftSlot(NativeMapBase* self)
    {
        return (NativeMapNodePointer**)(*((Int64*)self) + 8);
    }
    internal static std.zr* IdentityMapLink(std.zs* self, std.zr* link)
    {
        return link;
    }
    internal static void NoOpMapAllocator(crs.zt* self)
    {
    }
    /// <summary>
    /// Writes node into the header's first word; list is not read.
    /// </summary>
    internal static NativeMapHeader* AssignMapHeader(NativeMapHeader* self, NativeMapNodePointer* node, NativeMapNodeList* list)
    {
        *((NativeMapNodePointer**)self) = node;
        return self;
    }
    internal static NativeMapNodePointer* GetMapSentinelNode(NativeMapSentinel* self)
    {
        return *((NativeMapNodePointer**)self);
    }
    /// <summary>
    /// Same teardown order: icf runs on the block, FreeBlock releases it, and the slot is zeroed,
    /// so a second call is harmless.
    /// </summary>
    internal static void FreeMapNodes(NativeMapSlot* self)
    {
        var address = (UInt64)(*((Int64*)self));
        var isSet = (address != 0) ? 1 : 0;
        if (isSet != 0)
        {
            var node = (NativeMapNode*)(address);
            icf((NativeSetBase*)node);
            FreeBlock((void*)*((Int64*)self));
            *((Int64*)self) = 0;
        }
    }
    internal static NativeMapNode** GetMapNodePointerSlotAlt(NativeMapSlot* self)
    {
        return ((NativeMapNode**)self);
    }
    internal static NativeMapAllocator* CastMapAllocator(NativeMapSlot* self)
    {
        return ((NativeMapAllocator*)self);
    }
    /// <summary>
    /// Set bases use the same layout: the root comes from the first word, and head and left are
    /// found at +16 and +8 from the stored address.
    /// </summary>
    internal static NativeSetNode** GetSetBaseRootSlot(NativeSetBase* self)
    {
        return *((NativeSetNode***)self);
    }
    internal static NativeSetNode** GetSetBaseHeadSlot(NativeSetBase* self)
    {
        return (NativeSetNode**)(*((Int64*)self) + 16);
    }
    internal static NativeSetNode** GetSetBaseLeftSlot(NativeSetBase* self)
    {
        return (NativeSetNode**)(*((Int64*)self) + 8);
    }
    internal static std.zz* IdentitySetLink(std.aaa* self, std.zz* link)
    {
        return link;
    }
    internal static void NoOpSetAllocator(crs.aab* self)
    {
    }
    internal static NativeSetHeader* AssignSetHeader(NativeSetHeader* self, NativeSetNode* node, NativeSetNodeList* list)
    {
        *((NativeSetNode**)self) = node;
        return self;
    }
    internal static NativeSetNode* GetSetSentinelNode(NativeSetSentinel* self)
    {
        return *((NativeSetNode**)self);
    }
    /// <summary>
    /// Vector nodes use the same 24-byte element size through AllocateBlock and are released with
    /// FreeBlock in DeallocateVectorNodes.
    /// </summary>
    internal static NativeVectorNode* AllocateVectorNodes(NativeVectorAllocator* allocator, uint count)
    {
        return ((NativeVectorNode*)(AllocateBlock(count, 24, null)));
    }
    /// <summary>
    /// count is not read; FreeBlock gets only the pointer.
    /// </summary>
    internal static void DeallocateVectorNodes(NativeVectorAllocator* allocator, NativeVectorNode* ptr, uint count)
    {
        FreeBlock((void*)ptr);
    }
    /// <summary>
    /// Map nodes also use 24-byte elements through AllocateBlock, matched by FreeBlock in
    /// DeallocateMapNodes.
    /// </summary>
    internal static NativeMapNode* AllocateMapNodes(NativeMapAllocator* allocator, uint count)
    {
        return ((NativeMapNode*)(AllocateBlock(count, 24, null)));
    }
    internal static void DeallocateMapNodes(NativeMapAllocator* allocator, NativeMapNode* ptr, uint count)
    {
        FreeBlock((void*)ptr);
    }
    /// <summary>
    /// Copies the base's first word into target, running from self to target like CopyTreeIterator.
    /// </summary>
    internal static NativeMapHeader* AssignMapBaseToHeader(NativeMapBase* self, NativeMapHeader* target)
    {
        *((Int64*)target) = *((Int64*)self);
        return target;
    }
    internal static NativeMapNodePointer** CastMapNodePointer(NativeMapNodePointer* node)
    {
        return ((NativeMapNodePointer**)(node));
    }
    internal static NativeVectorAllocator* IdentityVectorAllocator(NativeVectorAllocator* self)
    {
        return self;
    }
    internal static void NoOpVectorAllocator(NativeVectorAllocator* self)
    {
    }
    /// <summary>
    /// Same 24-byte element size as AllocateVectorNodes, with the hint passed through.
    /// </summary>
    internal static NativeVectorNode* AllocateVectorNodesWithHint(NativeVectorAllocator* self, uint nObjects, void* hint)
    {
        return ((NativeVectorNode*)(AllocateBlock(nObjects, 24, hint)));
    }
    internal static void DeallocateVectorRaw(NativeVectorAllocator* self, void* ptr, uint count)
    {
        FreeBlock(ptr);
    }
    /// <summary>
    /// Returns true when the first words differ, that is, when the two headers hold different node
    /// addresses.
    /// </summary>
    internal static bool VectorAllocatorEquals(NativeMapHeader* self, NativeMapHeader* right)
    {
        return *((Int64*)self) != *((Int64*)right);
    }
    internal static NativeMapSentinel* AssignMapSentinel(NativeMapSentinel* self, NativeMapNodePointer* node, NativeMapNodeList* list)
    {
        *((NativeMapNodePointer**)self) = node;
        return self;
    }
    internal static NativeSetHeader* AssignSetBaseToHeader(NativeSetBase* self, NativeSetHeader* target)
    {
        *((Int64*)target) = *((Int64*)self);
        return target;
    }
    internal static NativeSetNode** CastSetNodePointer(NativeSetNode* node)
    {
        return ((NativeSetNode**)(node));
    }
    internal static NativeMapAllocator* IdentityMapAllocator(NativeMapAllocator* self)
    {
        return self;
    }
    internal static void NoOpMapAllocatorB(NativeMapAllocator* self)
    {
    }
    /// <summary>
    /// Same 24-byte element size as AllocateMapNodes, with the caller's hint passed on.
    /// </summary>
    internal static NativeMapNode* AllocateMapNodesWithHint(NativeMapAllocator* self, uint nObjects, void* hint)
    {
        return ((NativeMapNode*)(AllocateBlock(nObjects, 24, hint)));
    }
    internal static void DeallocateMapRaw(NativeMapAllocator* self, void* ptr, uint count)
    {
        FreeBlock(ptr);
    }
    /// <summary>
    /// Also true when the two first words differ.
    /// </summary>
    internal static bool MapAllocatorNotEquals(NativeSetHeader* self, NativeSetHeader* right)
    {
        return *((Int64*)self) != *((Int64*)right);
    }
    /// <summary>
    /// Stores node in the sentinel's first word; list is unused.
    /// </summary>
    internal static NativeSetSentinel* AssignSetSentinel(NativeSetSentinel* self, NativeSetNode* node, NativeSetNodeList* list)
    {
        *((NativeSetNode**)self) = node;
        return self;
    }
    /// <summary>
    /// The second argument to DestroyVectorNode is always zero.
    /// </summary>
    internal static void DeallocateVectorNodeAt(NativeVectorAllocator* allocator, NativeVectorNode* ptr)
    {
        DestroyVectorNode(ptr, 0);
    }
    internal static IndexPlusElementId* IdentityIndexedElementId(IndexPlusElementId* value)
    {
        return ((value));
    }
    /// <summary>
    /// Releases the element passed in through IndexPlusElementIdDestructor; the owner argument is
    /// not read.
    /// </summary>
    internal static void ReleaseIndexedElementId(NativeAllocatorOwnerA* self, IndexPlusElementId* ptr)
    {
        IndexPlusElementIdDestructor(ptr);
    }
    /// <summary>
    /// The second argument to DestroyMapNode is always zero.
    /// </summary>
    internal static void DeallocateMapNodeAt(NativeMapAllocator* allocator, NativeMapNode* ptr)
    {
        DestroyMapNode(ptr, 0);
    }
    internal static ElementIdPlusIndex* IdentityElementIdWithIndex(ElementIdPlusIndex* value)
    {
        return ((value));
    }
    /// <summary>
    /// Releases the element passed in through ElementIdPlusIndexDestructor; the owner argument is
    /// not read.
    /// </summary>
    internal static void ReleaseElementIdWithIndex(NativeAllocatorOwnerB* self, ElementIdPlusIndex* ptr)
    {
        ElementIdPlusIndexDestructor(ptr);
    }
    internal static NativeVectorNode* IdentityVectorNode(NativeVectorNode* arg)
    {
        return ((arg));
    }
    internal static void ConstructVectorNodeAt(NativeVectorAllocator* allocator, NativeVectorNode* ptr, NativeVectorNode* value)
    {
        var node = (NativeVectorNode*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                CopyConstructVectorNode(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
    internal static NativeMapNode* IdentityMapNode(NativeMapNode* arg)
    {
        return ((arg));
    }
    /// <summary>
    /// Same 24-byte placement pattern, using CopyConstructMapNode for the copy.
    /// </summary>
    internal static void ConstructMapNodeAt(NativeMapAllocator* allocator, NativeMapNode* ptr, NativeMapNode* value)
    {
        var node = (NativeMapNode*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                CopyConstructMapNode(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
    /// <summary>
    /// index and allocator are unused; this matches DeallocateVectorNodeAt.
    /// </summary>
    internal static void DeallocateVectorNodeAtIndexed(int index, NativeVectorAllocator* allocator, NativeVectorNode* ptr)
    {
        DestroyVectorNode(ptr, 0);
    }
    /// <summary>
    /// The allocator is not read; like ReleaseIndexedElementId, only the destructor runs.
    /// </summary>
    internal static void ReleaseAllocatorA(NativeAllocatorA* allocator, IndexPlusElementId* ptr)
    {
        IndexPlusElementIdDestructor(ptr);
    }
    /// <summary>
    /// index and allocator are unused; this matches DeallocateMapNodeAt.
    /// </summary>
    internal static void DeallocateMapNodeAtIndexed(int index, NativeMapAllocator* allocator, NativeMapNode* ptr)
    {
        DestroyMapNode(ptr, 0);
    }
    /// <summary>
    /// The allocator is not read; the element goes straight to its destructor.
    /// </summary>
    internal static void ReleaseAllocatorB(NativeAllocatorB* allocator, ElementIdPlusIndex* ptr)
    {
        ElementIdPlusIndexDestructor(ptr);
    }
    /// <summary>
    /// Same construction and rollback as ConstructVectorNodeAt; index is not read.
    /// </summary>
    internal static void ConstructVectorNodeAtIndexed(int index, NativeVectorAllocator* allocator, NativeVectorNode* ptr, NativeVectorNode* value)
    {
        var node = (NativeVectorNode*)(@new(24, ptr));
        var constructed = false;
        try
        {
            if (node != null)
            {
                CopyConstructVectorNode(node, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(node, ptr);
            }
        }
    }
}
