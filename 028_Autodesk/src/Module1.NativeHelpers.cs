/*
 * Static helpers on Module1 that connect managed proxies with native database objects. The
 * allocation helpers build nodes, pointer slots and index/ElementId pair values in storage the
 * caller already owns, using the placement form of operator new. Each guards construction with a
 * flag, so a throwing copy sends the block through the two-argument delete before the exception
 * continues. The type checks pair a null test with IsKindOf and a class pointer from one of the
 * runtime-class getters, then reinterpret the AObject pointer. The remaining helpers are small
 * handle, COM, BSTR, VARIANT and reference-count operations. They read or write the first 8 (or 4)
 * bytes of the object they point to and usually return the target so calls can chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
  /// <summary>
  /// Builds a 24-byte map node in place at _Ptr as a copy of _V0 through CopyConstructMapNode;
  /// __unnamed000 and _Al are never read. The flag is set both on the null path and after
  /// CopyConstructMapNode returns, so the finally block calls delete only when CopyConstructMapNode
  /// throws.
  /// </summary>
  internal static unsafe void CreateNodeAndAssign(int __unnamed000, InteropStructs.NativeMapAllocator* _Al, std.NativeMapNode* _Ptr, std.NativeMapNode* _V0)
  {
    // The two-argument new places the node at _Ptr instead of taking fresh heap memory; a null
    // result skips construction entirely.
    std.NativeMapNode* pNode = (std.NativeMapNode*) Module1.@new(24UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pNode == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructMapNode(pNode, _V0);
        flag = true;
      }
    }
    finally
    {
      // Reached with the flag still false only when CopyConstructMapNode threw, so the partly built
      // node is handed back while the exception keeps propagating.
      if (!flag)
      {
        Module1.delete((void*) pNode, (void*) _Ptr);
      }
    }
  }

  /// <summary>
  /// Forwards p to DestroyVectorNode with a flag of 0; the allocator h is ignored.
  /// </summary>
  internal static unsafe void ReleaseHeaderNode(InteropStructs.NativeVectorAllocator* h, std.NativeVectorNode* p) => Module1.DestroyVectorNode(p, 0U);

  /// <summary>
  /// Only _Ptr is used: it goes to IndexPlusElementIdDestructor, and the int and allocator
  /// arguments are ignored.
  /// </summary>
  internal static unsafe void ReleaseIndexElementIdNode(int __unnamed000, NativeAllocatorA* _Al, IndexPlusElementId* _Ptr)
  {
    Module1.IndexPlusElementIdDestructor(_Ptr);
  }

  internal static unsafe void ReleaseNodeHeader(InteropStructs.NativeMapAllocator* h, std.NativeMapNode* p) => Module1.DestroyMapNode(p, 0U);

  internal static unsafe void ReleaseElementIdPlusIndexNode(int __unnamed000, NativeAllocatorB* _Al, ElementIdPlusIndex* _Ptr)
  {
    Module1.ElementIdPlusIndexDestructor(_Ptr);
  }

  /// <summary>
  /// The four ReleaseInfoAllocator variants differ only in pointer type; each reinterprets h as
  /// TreeNodeAllocator.info and passes it to ReleaseTreeNodeAllocatorInfo, so all four owner and
  /// allocator types are treated as one layout.
  /// </summary>
  internal static unsafe void ReleaseInfoAllocatorA(std.NativeAllocatorOwnerA* h) => Module1.ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*) h);

  internal static unsafe void ReleaseInfoAllocatorB(std.NativeAllocatorOwnerB* h) => Module1.ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*) h);

  internal static unsafe void ReleaseInfoAllocatorC(NativeAllocatorA* h) => Module1.ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*) h);

  internal static unsafe void ReleaseInfoAllocatorD(NativeAllocatorB* h) => Module1.ReleaseTreeNodeAllocatorInfo((TreeNodeAllocator.info*) h);

  /// <summary>
  /// Reinterprets the owner as NativeAllocatorA and passes _Count and 0L through to idg unchanged;
  /// AllocateNodeArrayB does the same through idh for set nodes.
  /// </summary>
  internal static unsafe std.NativeMapNodePointer* AllocateNodeArrayA(std.NativeAllocatorOwnerA* h, uint _Count)
  {
    return Module1.idg((NativeAllocatorA*) h, _Count, 0L);
  }

  internal static unsafe std.NativeSetNode* AllocateNodeArrayB(std.NativeAllocatorOwnerB* h, uint _Count)
  {
    return Module1.idh((NativeAllocatorB*) h, _Count, 0L);
  }

  /// <summary>
  /// Same guarded in-place construction as CreateNodeAndAssign, but for a 24-byte vector node
  /// copied by CopyConstructVectorNode.
  /// </summary>
  internal static unsafe void CreateHeaderCopy(InteropStructs.NativeVectorAllocator* h, std.NativeVectorNode* p, std.NativeVectorNode* arg1)
  {
    std.NativeVectorNode* pNode = (std.NativeVectorNode*) Module1.@new(24UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pNode == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructVectorNode(pNode, arg1);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pNode, (void*) p);
      }
    }
  }

  /// <summary>
  /// Same steps as CreateNodeAndAssign without the leading int: 24 bytes at p, filled by
  /// CopyConstructMapNode from arg1.
  /// </summary>
  internal static unsafe void CreateNodeCopy(InteropStructs.NativeMapAllocator* h, std.NativeMapNode* p, std.NativeMapNode* arg1)
  {
    std.NativeMapNode* pNode = (std.NativeMapNode*) Module1.@new(24UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pNode == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructMapNode(pNode, arg1);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pNode, (void*) p);
      }
    }
  }

  /// <summary>
  /// Forward to IndexPlusElementIdDestructor or ElementIdPlusIndexDestructor; the allocator
  /// argument is ignored.
  /// </summary>
  internal static unsafe void ReleaseIndexElementIdValue(NativeAllocatorA* h, IndexPlusElementId* p) => Module1.IndexPlusElementIdDestructor(p);

  internal static unsafe void ReleaseElementIdPlusIndexValue(NativeAllocatorB* h, ElementIdPlusIndex* p) => Module1.ElementIdPlusIndexDestructor(p);

  /// <summary>
  /// Identity function: the result is _Val itself, so no pointer is read or copied.
  /// </summary>
  internal static unsafe std.NativeMapNodePointer** GetNodePointerRef(std.NativeMapNodePointer** _Val) => _Val;

  /// <summary>
  /// Empty body; every DeallocateNodePointer and DeallocatePointerArray helper does no work,
  /// whatever its arguments.
  /// </summary>
  internal static unsafe void DeallocateNodePointerA(std.NativeAllocatorOwnerA* h, std.NativeMapNodePointer** _Ptr)
  {
  }

  internal static unsafe std.NativeSetNode** GetNodePointerRefB(std.NativeSetNode** _Val) => _Val;

  internal static unsafe void DeallocateNodePointerB(std.NativeAllocatorOwnerB* h, std.NativeSetNode** _Ptr)
  {
  }

  /// <summary>
  /// Copies _Right into h through lea, with both reinterpreted as TreeNodeAllocator.info, then
  /// returns h. Every AssignInfo and AssignAllocator helper below follows this pattern with
  /// different static types.
  /// </summary>
  internal static unsafe std.NativeAllocatorOwnerA* AssignInfoA(std.NativeAllocatorOwnerA* h, aas* _Right)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) _Right);
    return h;
  }

  internal static unsafe std.NativeAllocatorOwnerB* AssignInfoB(std.NativeAllocatorOwnerB* h, aav* _Right)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) _Right);
    return h;
  }

  /// <summary>
  /// Places an 8-byte slot at _Ptr and stores in it the pointer value read from _V0. This copies
  /// the pointer, not the node it points to.
  /// </summary>
  internal static unsafe void AllocateAndCopyPointerA(std.NativeAllocatorOwnerA* h, std.NativeMapNodePointer** _Ptr, std.NativeMapNodePointer** _V0)
  {
    std.NativeMapNodePointer** pSlot = (std.NativeMapNodePointer**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  internal static unsafe void AllocateAndCopyPointerB(std.NativeAllocatorOwnerB* h, std.NativeSetNode** _Ptr, std.NativeSetNode** _V0)
  {
    std.NativeSetNode** pSlot = (std.NativeSetNode**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  /// <summary>
  /// Always runs IndexPlusElementIdDestructor on h, and passes h to FreeIndexPlusElementId only
  /// when bit 0 of A_0 is set. For example, A_0 = 1 runs both calls, while A_0 = 0 or 2 runs
  /// IndexPlusElementIdDestructor alone; h is returned either way.
  /// </summary>
  internal static unsafe void* DestroyIndexElementId(IndexPlusElementId* h, uint A_0)
  {
    Module1.IndexPlusElementIdDestructor(h);
    if (((int) A_0 & 1) != 0)
      Module1.FreeIndexPlusElementId((void*) h);
    return (void*) h;
  }

  /// <summary>
  /// Same flag rule as DestroyIndexElementId, with ElementIdPlusIndexDestructor destroying the
  /// value and FreeElementIdPlusIndex called only when bit 0 of A_0 is set.
  /// </summary>
  internal static unsafe void* DestroyElementIdPlusIndex(ElementIdPlusIndex* h, uint A_0)
  {
    Module1.ElementIdPlusIndexDestructor(h);
    if (((int) A_0 & 1) != 0)
      Module1.FreeElementIdPlusIndex((void*) h);
    return (void*) h;
  }

  /// <summary>
  /// Returns n untouched; h is ignored.
  /// </summary>
  internal static unsafe std.zr* GetNodeRef(std.NativeMapBase* h, std.zr* n) => n;

  internal static unsafe std.NativeAllocatorOwnerA* AssignInfoFromAlloc(std.NativeAllocatorOwnerA* h, NativeAllocatorA* _Right)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) _Right);
    return h;
  }

  internal static unsafe std.zz* GetNodeRefB(std.NativeSetBase* h, std.zz* n) => n;

  internal static unsafe std.NativeAllocatorOwnerB* AssignInfoFromAllocB(std.NativeAllocatorOwnerB* h, NativeAllocatorB* _Right)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) _Right);
    return h;
  }

  /// <summary>
  /// Assignment operator form of the lea copy; other is read, h is overwritten and returned.
  /// </summary>
  [SpecialName]
  internal static unsafe NativeAllocatorA* AssignAllocator(NativeAllocatorA* h, NativeAllocatorA* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  [SpecialName]
  internal static unsafe NativeAllocatorB* AssignAllocatorB(NativeAllocatorB* h, NativeAllocatorB* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  internal static unsafe void DeallocatePointerArrayA(NativeAllocatorA* _Al, std.NativeMapNodePointer** _Ptr)
  {
  }

  internal static unsafe void DeallocatePointerArrayB(NativeAllocatorB* _Al, std.NativeSetNode** _Ptr)
  {
  }

  internal static unsafe NativeAllocatorA* AssignAllocatorFromInfo(NativeAllocatorA* h, aas* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  internal static unsafe NativeAllocatorB* AssignAllocatorFromInfoB(NativeAllocatorB* h, aav* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  internal static unsafe std.NativeMapNodePointer** GetPointerRefA(std.NativeMapNodePointer** _Arg) => _Arg;

  /// <summary>
  /// Same pointer-slot copy as AllocateAndCopyPointerA, but taking the allocator type directly;
  /// variants E and G differ only by an ignored leading int or by parameter names.
  /// </summary>
  internal static unsafe void AllocateAndCopyPointerC(NativeAllocatorA* _Al, std.NativeMapNodePointer** _Ptr, std.NativeMapNodePointer** _V0)
  {
    std.NativeMapNodePointer** pSlot = (std.NativeMapNodePointer**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  internal static unsafe std.NativeSetNode** GetPointerRefB(std.NativeSetNode** _Arg) => _Arg;

  internal static unsafe void AllocateAndCopyPointerD(NativeAllocatorB* _Al, std.NativeSetNode** _Ptr, std.NativeSetNode** _V0)
  {
    std.NativeSetNode** pSlot = (std.NativeSetNode**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  /// <summary>
  /// Copies in the other direction, from an allocator into an aas or aav, still through lea.
  /// </summary>
  internal static unsafe aas* AssignInfoToAllocator(aas* h, NativeAllocatorA* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  internal static unsafe aav* AssignInfoToAllocatorB(aav* h, NativeAllocatorB* other)
  {
    Module1.lea((TreeNodeAllocator.info*) h, (TreeNodeAllocator.info*) other);
    return h;
  }

  internal static unsafe void DeallocatePointerArrayC(int __unnamed000, NativeAllocatorA* _Al, std.NativeMapNodePointer** _Ptr)
  {
  }

  internal static unsafe void DeallocatePointerArrayD(int __unnamed000, NativeAllocatorB* _Al, std.NativeSetNode** _Ptr)
  {
  }

  internal static unsafe void AllocateAndCopyPointerE(int __unnamed000, NativeAllocatorA* _Al, std.NativeMapNodePointer** _Ptr, std.NativeMapNodePointer** _V0)
  {
    std.NativeMapNodePointer** pSlot = (std.NativeMapNodePointer**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  internal static unsafe void AllocateAndCopyPointerF(int __unnamed000, NativeAllocatorB* _Al, std.NativeSetNode** _Ptr, std.NativeSetNode** _V0)
  {
    std.NativeSetNode** pSlot = (std.NativeSetNode**) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) _V0;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) _Ptr);
      }
    }
  }

  internal static unsafe void DeallocatePointerArrayE(NativeAllocatorA* h, std.NativeMapNodePointer** p)
  {
  }

  internal static unsafe void DeallocatePointerArrayF(NativeAllocatorB* h, std.NativeSetNode** p)
  {
  }

  internal static unsafe void AllocateAndCopyPointerG(NativeAllocatorA* h, std.NativeMapNodePointer** p, std.NativeMapNodePointer** arg1)
  {
    std.NativeMapNodePointer** pSlot = (std.NativeMapNodePointer**) Module1.@new(8UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) arg1;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) p);
      }
    }
  }

  internal static unsafe void AllocateAndCopyPointerH(NativeAllocatorB* h, std.NativeSetNode** p, std.NativeSetNode** arg1)
  {
    std.NativeSetNode** pSlot = (std.NativeSetNode**) Module1.@new(8UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pSlot == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        *(long*) pSlot = *(long*) arg1;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*) pSlot, (void*) p);
      }
    }
  }

  internal static unsafe IndexPlusElementId* GetIndexElementIdRef(IndexPlusElementId* _Arg) => _Arg;

  /// <summary>
  /// Builds an 8-byte IndexPlusElementId in place at _Ptr from _V0 through
  /// CopyConstructIndexPlusElementId. If CopyConstructIndexPlusElementId throws, the finally block
  /// passes the block to the two-argument delete before the exception propagates; h is never read.
  /// </summary>
  internal static unsafe void AllocateAndCopyIndexElementId(
    std.NativeAllocatorOwnerA* h,
    IndexPlusElementId* _Ptr,
    IndexPlusElementId* _V0)
  {
    IndexPlusElementId* pBuffer = (IndexPlusElementId*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructIndexPlusElementId(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  internal static unsafe ElementIdPlusIndex* GetElementIdPlusIndexRef(ElementIdPlusIndex* _Arg) => _Arg;

  /// <summary>
  /// Mirror of AllocateAndCopyIndexElementId for ElementIdPlusIndex, with
  /// CopyConstructElementIdPlusIndex doing the copy.
  /// </summary>
  internal static unsafe void AllocateAndCopyElementIdPlusIndex(
    std.NativeAllocatorOwnerB* h,
    ElementIdPlusIndex* _Ptr,
    ElementIdPlusIndex* _V0)
  {
    ElementIdPlusIndex* pBuffer = (ElementIdPlusIndex*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructElementIdPlusIndex(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  /// <summary>
  /// Same as the owner-based version; the allocator argument is not consulted, and variant C also
  /// ignores its leading int.
  /// </summary>
  internal static unsafe void AllocateAndCopyIndexElementIdB(NativeAllocatorA* _Al, IndexPlusElementId* _Ptr, IndexPlusElementId* _V0)
  {
    IndexPlusElementId* pBuffer = (IndexPlusElementId*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructIndexPlusElementId(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  internal static unsafe void AllocateAndCopyElementIdPlusIndexB(
    NativeAllocatorB* _Al,
    ElementIdPlusIndex* _Ptr,
    ElementIdPlusIndex* _V0)
  {
    ElementIdPlusIndex* pBuffer = (ElementIdPlusIndex*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructElementIdPlusIndex(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  internal static unsafe void AllocateAndCopyIndexElementIdC(
    int __unnamed000,
    NativeAllocatorA* _Al,
    IndexPlusElementId* _Ptr,
    IndexPlusElementId* _V0)
  {
    IndexPlusElementId* pBuffer = (IndexPlusElementId*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructIndexPlusElementId(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  internal static unsafe void AllocateAndCopyElementIdPlusIndexC(
    int __unnamed000,
    NativeAllocatorB* _Al,
    ElementIdPlusIndex* _Ptr,
    ElementIdPlusIndex* _V0)
  {
    ElementIdPlusIndex* pBuffer = (ElementIdPlusIndex*) Module1.@new(8UL, (void*) _Ptr);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructElementIdPlusIndex(pBuffer, _V0);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) _Ptr);
    }
  }

  /// <summary>
  /// Same in-place CopyConstructIndexPlusElementId copy under a different parameter naming;
  /// CreateElementIdPlusIndexCopy below uses CopyConstructElementIdPlusIndex.
  /// </summary>
  internal static unsafe void CreateIndexElementIdCopy(
    NativeAllocatorA* h,
    IndexPlusElementId* p,
    IndexPlusElementId* arg1)
  {
    IndexPlusElementId* pBuffer = (IndexPlusElementId*) Module1.@new(8UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructIndexPlusElementId(pBuffer, arg1);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) p);
    }
  }

  internal static unsafe void CreateElementIdPlusIndexCopy(NativeAllocatorB* h, ElementIdPlusIndex* p, ElementIdPlusIndex* arg1)
  {
    ElementIdPlusIndex* pBuffer = (ElementIdPlusIndex*) Module1.@new(8UL, (void*) p);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.CopyConstructElementIdPlusIndex(pBuffer, arg1);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) p);
    }
  }

  /// <summary>
  /// Empty body: the size and pointer are ignored and no memory is released.
  /// </summary>
  internal static unsafe void ReleaseRawBlock(ulong A_0, void* A_1)
  {
  }

  /// <summary>
  /// memmove receives count * 4 bytes, so count 10 moves 40 bytes, and overlapping source and
  /// target ranges are handled. The bool argument is ignored.
  /// </summary>
  internal static unsafe void CopyMemoryQuads(
    void* toObj,
    void* fromObj,
    ulong count,
    [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
  {
    Module1.memmove(toObj, fromObj, count * 4UL);
  }

  /// <summary>
  /// Zeroes the first 8 bytes of h and returns h.
  /// </summary>
  internal static unsafe abu* ResetCountToZero(abu* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Reads the array base from the first 8 bytes of h and steps n records of 136 bytes each, so n =
  /// 3 gives base + 408. n is widened to long before multiplying; no range check is made, so n must
  /// lie within the caller's array.
  /// </summary>
  internal static unsafe DimSegInfo* GetDimSegInfoAt(abp* h, int n) => (DimSegInfo*) (n * 136L + *(long*) h);

  internal static unsafe DimSegInfo* GetDimSegInfoAtB(abp* h, int n) => (DimSegInfo*) (n * 136L + *(long*) h);

  /// <summary>
  /// Equivalent to GetDimSegInfoAt with n = 0.
  /// </summary>
  internal static unsafe DimSegInfo* GetDimSegInfoBase(abp* h) => (DimSegInfo*) *(long*) h;

  internal static unsafe DimSegInfo* GetDimSegInfoBaseB(abp* h) => (DimSegInfo*) *(long*) h;

  /// <summary>
  /// Returns pObject as a Dimension only when it is non-null and IsKindOf accepts it against the class
  /// from RuntimeClassOfDimension; otherwise it returns null. The second parameter is never read.
  /// </summary>
  internal static unsafe Dimension* TryCastToDimension(AObject* pObject, Dimension* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfDimension()) ? (Dimension*) pObject : (Dimension*) null;
  }

  /// <summary>
  /// Same test as TryCastToSpotElevation but returns only the boolean. A null pObject yields false
  /// without IsKindOf being called.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSpotElevation(AObject* pObject, SpotElevation* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfSpotElevation());
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsRadialDim(AObject* pObject, RadialDim* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfRadialDim());
  }

  /// <summary>
  /// Returns the class pointer TryCastToDimension tests against, so a caller can run the same IsKindOf
  /// check itself.
  /// </summary>
  internal static unsafe ARuntimeClass* GetDimensionClass() => Module1.RuntimeClassOfDimension();

  /// <summary>
  /// The spot-elevation and radial-dimension casts differ from TryCastToDimension only in the class
  /// getter, RuntimeClassOfSpotElevation or RuntimeClassOfRadialDim.
  /// </summary>
  internal static unsafe SpotElevation* TryCastToSpotElevation(AObject* pObject, SpotElevation* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfSpotElevation()) ? (SpotElevation*) pObject : (SpotElevation*) null;
  }

  internal static unsafe RadialDim* TryCastToRadialDim(AObject* pObject, RadialDim* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfRadialDim()) ? (RadialDim*) pObject : (RadialDim*) null;
  }

  internal static unsafe ARuntimeClass* GetSpotElevationClass() => Module1.RuntimeClassOfSpotElevation();

  internal static unsafe ARuntimeClass* GetRadialDimClass() => Module1.RuntimeClassOfRadialDim();

  /// <summary>
  /// Zeroes the first 8 bytes of the qd and returns it.
  /// </summary>
  internal static unsafe qd* ResetQdValue(qd* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Empty body; the adf buffer is left as it is.
  /// </summary>
  internal static unsafe void ReleaseAdfBuffer(InteropStructs.adf* h)
  {
  }

  internal static unsafe void CopyMemoryQuadsB(
    void* toObj,
    void* fromObj,
    ulong count,
    [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
  {
    Module1.memmove(toObj, fromObj, count * 4UL);
  }

  internal static unsafe GUIDvalue* GetGuidRef(GUIDvalue* _Arg) => _Arg;

  /// <summary>
  /// Stores the address _Arg itself, not the GUID value, in the first 8 bytes of h.
  /// </summary>
  internal static unsafe std.aec* AssignGuidValue(std.aec* h, GUIDvalue* _Arg)
  {
    *(long*) h = (long) _Arg;
    return h;
  }

  /// <summary>
  /// Copies the 8-byte value from _Right into h and returns h.
  /// </summary>
  [SpecialName]
  internal static unsafe std.StdHandleWrapper* AssignAdzValue(std.StdHandleWrapper* h, std.StdHandleWrapper* _Right)
  {
    *(long*) h = *(long*) _Right;
    return h;
  }

  /// <summary>
  /// Reinterprets the same address as StdEmptyWrapper; no data moves.
  /// </summary>
  internal static unsafe std.StdEmptyWrapper* GetAdzAsTs(std.StdHandleWrapper* h) => (std.StdEmptyWrapper*) h;

  internal static unsafe void ReleaseRawBlockB(ulong A_0, void* A_1)
  {
  }

  /// <summary>
  /// Text3dElem cast following the same null-then-IsKindOf pattern, using RuntimeClassOfText3dElem as
  /// the class source.
  /// </summary>
  internal static unsafe Text3dElem* TryCastToText3dElem(AObject* pObject, Text3dElem* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfText3dElem()) ? (Text3dElem*) pObject : (Text3dElem*) null;
  }

  internal static unsafe ARuntimeClass* GetText3dElemClass() => Module1.RuntimeClassOfText3dElem();

  internal static unsafe SpotElevation* TryCastToSpotElevationB(AObject* pObject, SpotElevation* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfSpotElevation()) ? (SpotElevation*) pObject : (SpotElevation*) null;
  }

  internal static unsafe ARuntimeClass* GetSpotElevationClassB() => Module1.RuntimeClassOfSpotElevation();

  /// <summary>
  /// Negative HRESULTs mean failure, so any hr below zero goes to _com_issue_error, which raises a
  /// _com_error. Zero and positive success codes return normally.
  /// </summary>
  internal static void ThrowIfComError(int hr)
  {
    if (hr >= 0)
      return;
    Module1._com_issue_error(hr);
  }

  /// <summary>
  /// VariantInit runs first so h holds a valid empty VARIANT, because VariantCopy clears its
  /// destination before copying. A negative result from the copy is raised through
  /// _com_issue_error; otherwise h is returned.
  /// </summary>
  [SpecialName]
  internal static unsafe _variant_t* AssignVariantValue(_variant_t* h, _variant_t* varSrc)
  {
    VariantInit((tagVARIANT*) h);
    int errorCode = VariantCopy((tagVARIANT*) h, (tagVARIANT*) varSrc);
    if (errorCode < 0)
      Module1._com_issue_error(errorCode);
    return h;
  }

  /// <summary>
  /// Reads the first 8 bytes of the wrapper as a signed 64-bit value.
  /// </summary>
  internal static unsafe long GetInt64Value(Int64Wrapper* h) => *(long*) h;

  /// <summary>
  /// Treats the ProjPt as a double array that starts at its first field; nothing is copied.
  /// </summary>
  internal static unsafe double* GetProjPtAsDouble(ProjPt* h) => (double*) h;

  internal static unsafe double* GetProjPtAsDoubleB(ProjPt* h) => (double*) h;

  /// <summary>
  /// Passes the handle to lhr, reinterpreted as ProxyLink.
  /// </summary>
  internal static unsafe void ReleaseProxyLink(ProxyLinkHandle* h)
  {
    Module1.lhr((ProxyLink*) h);
  }

  /// <summary>
  /// Zeroes the first 8 bytes of the ahu and returns it.
  /// </summary>
  internal static unsafe ahu* ResetAhuValue(ahu* h)
  {
    *(long*) h = 0L;
    return h;
  }

  /// <summary>
  /// Writes the proxy's native pointer into *nativeObj. With a null proxy, a null convParam returns
  /// and leaves *nativeObj unchanged, option UseNull writes a null pointer, and any other option
  /// throws ArgumentNullExceptionProxy naming convParam.ArgName.
  /// </summary>
  internal static unsafe void ConvertPointLocationOnCurveToNative(
    PointLocationOnCurveProxy managedObj,
    PointLocationOnCurve** nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    if (managedObj == null)
    {
      if (convParam == null)
        return;
      if (convParam.Option == ManagedProxyToNativeOption.UseNull)
        *(long*) nativeObj = 0L;
      else
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIPointLocationOnCurveProxyTypeConverter.h", 81, "APIPointLocationOnCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, ((object) convParam).ToString());
    }
    else
      *(long*) nativeObj = (long) managedObj.getNativeObjectAsPointLocationOnCurve();
  }

  /// <summary>
  /// Destroys the sketch plane with lix and frees it with lii only when bit 0 of A_0 is set; h is
  /// returned in both cases.
  /// </summary>
  internal static unsafe void* DestroySketchPlane(SketchPlane* h, uint A_0)
  {
    Module1.lix(h);
    if (((int) A_0 & 1) != 0)
      Module1.lii((void*) h);
    return (void*) h;
  }

  /// <summary>
  /// Stores p in the first 8 bytes of h and does nothing with the value held before; GetPlaneRef
  /// and GetPlaneRefB read it back.
  /// </summary>
  internal static unsafe Vale* AssignPlaneRef(Vale* h, PlaneRef* p)
  {
    *(long*) h = (long) p;
    return h;
  }

  internal static unsafe PlaneRef* GetPlaneRef(Vale* h) => (PlaneRef*) *(long*) h;

  internal static unsafe Geyser* AssignSketchPlaneRef(Geyser* h, SketchPlane* p)
  {
    *(long*) h = (long) p;
    return h;
  }

  /// <summary>
  /// Reads the stored SketchPlane pointer and, when it is non-null, runs lix and then lii on it,
  /// the same pair DestroySketchPlane uses with bit 0 set. A null slot returns at once.
  /// </summary>
  internal static unsafe void ReleaseSketchPlaneRef(Geyser* h)
  {
    SketchPlane* obj = (SketchPlane*) *(long*) h;
    if (!((IntPtr) obj != IntPtr.Zero))
      return;
    Module1.lix(obj);
    Module1.lii((void*) obj);
  }

  internal static unsafe Isle* AssignPointRelativeData(Isle* h, PointRelativeToPointData* p)
  {
    *(long*) h = (long) p;
    return h;
  }

  /// <summary>
  /// Returns the stored pointer and zeroes the slot, so the caller takes it over and a second call
  /// returns null.
  /// </summary>
  internal static unsafe PointRelativeToPointData* TakePointRelativeData(Isle* h)
  {
    long num = *(long*) h;
    *(long*) h = 0L;
    return (PointRelativeToPointData*) num;
  }

  internal static unsafe PlaneRef* GetPlaneRefB(Vale* h) => (PlaneRef*) *(long*) h;

  /// <summary>
  /// Runs lhr on h and deletes h only when bit 0 of A_0 is set; ReleaseProxyLinkB performs the lhr
  /// step alone.
  /// </summary>
  internal static unsafe void* DestroyProxyLink(NativeWeakPointer* h, uint A_0)
  {
    Module1.lhr((ProxyLink*) h);
    if (((int) A_0 & 1) != 0)
      Module1.delete((void*) h);
    return (void*) h;
  }

  internal static unsafe void ReleaseProxyLinkB(NativeWeakPointer* h)
  {
    Module1.lhr((ProxyLink*) h);
  }

  /// <summary>
  /// Sketch-plane cast using RuntimeClassOfSketchPlane as the class source; TryCastToSketchPlaneB
  /// below is identical.
  /// </summary>
  internal static unsafe SketchPlane* TryCastToSketchPlane(AObject* pObject, SketchPlane* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfSketchPlane()) ? (SketchPlane*) pObject : (SketchPlane*) null;
  }

  /// <summary>
  /// Passes the proxy, target and options straight to imv; ConvertUVToNativeB does the same with
  /// the proxy by value and an unused tag parameter.
  /// </summary>
  internal static unsafe void ConvertUVToNative(
    ref UVProxy managedObj,
    UV* nativeObj,
    ManagedProxyToNativeParameter convParam)
  {
    Module1.imv(managedObj, nativeObj, convParam);
  }

  internal static unsafe SketchPlane* TryCastToSketchPlaneB(AObject* pObject, SketchPlane* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfSketchPlane()) ? (SketchPlane*) pObject : (SketchPlane*) null;
  }

  /// <summary>
  /// The curve, GCurve and edge casts differ only in their class getters, RuntimeClassOfCurveElem,
  /// RuntimeClassOfGCurve and RuntimeClassOfEdge.
  /// </summary>
  internal static unsafe CurveElem* TryCastToCurveElem(AObject* pObject, CurveElem* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfCurveElem()) ? (CurveElem*) pObject : (CurveElem*) null;
  }

  internal static unsafe GCurve* TryCastToGCurve(AObject* pObject, GCurve* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfGCurve()) ? (GCurve*) pObject : (GCurve*) null;
  }

  internal static unsafe Edge* TryCastToEdge(AObject* pObject, Edge* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfEdge()) ? (Edge*) pObject : (Edge*) null;
  }

  internal static unsafe ARuntimeClass* GetSketchPlaneClass() => Module1.RuntimeClassOfSketchPlane();

  internal static unsafe void ConvertUVToNativeB(
    UVProxy managedObj,
    UV* nativeObj,
    ManagedProxyToNativeParameter convParam,
    _api_proxytype_tag_uv __unnamed003)
  {
    Module1.imv(managedObj, nativeObj, convParam);
  }

  internal static unsafe ARuntimeClass* GetCurveElemClass() => Module1.RuntimeClassOfCurveElem();

  internal static unsafe ARuntimeClass* GetGCurveClass() => Module1.RuntimeClassOfGCurve();

  internal static unsafe ARuntimeClass* GetEdgeClass() => Module1.RuntimeClassOfEdge();

  internal static unsafe ARuntimeClass** GetRuntimeClassRef(ARuntimeClass** _Arg) => _Arg;

  /// <summary>
  /// Stores the address _Arg, not the class pointer it refers to, in the first 8 bytes of h.
  /// </summary>
  internal static unsafe std.ama* AssignRuntimeClassRef(std.ama* h, ARuntimeClass** _Arg)
  {
    *(long*) h = (long) _Arg;
    return h;
  }

  /// <summary>
  /// Copies 8 bytes from _Right into h and returns h; GetAlxAsTs reinterprets the same address
  /// without moving data.
  /// </summary>
  [SpecialName]
  internal static unsafe std.NativeLongValue* AssignAlxValue(std.NativeLongValue* h, std.NativeLongValue* _Right)
  {
    *(long*) h = *(long*) _Right;
    return h;
  }

  internal static unsafe std.StdEmptyWrapper* GetAlxAsTs(std.NativeLongValue* h) => (std.StdEmptyWrapper*) h;

  /// <summary>
  /// Site and location casts use RuntimeClassOfGeoSite and RuntimeClassOfGeoLocation as class
  /// sources, with the usual null test first.
  /// </summary>
  internal static unsafe GeoSite* TryCastToGeoSite(AObject* pObject, GeoSite* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfGeoSite()) ? (GeoSite*) pObject : (GeoSite*) null;
  }

  internal static unsafe ARuntimeClass* GetGeoSiteClass() => Module1.RuntimeClassOfGeoSite();

  internal static unsafe GeoLocation* TryCastToGeoLocation(AObject* pObject, GeoLocation* __unnamed001)
  {
    return pObject != (AObject*) null && Module1.IsKindOf(pObject, Module1.RuntimeClassOfGeoLocation()) ? (GeoLocation*) pObject : (GeoLocation*) null;
  }

  internal static unsafe ARuntimeClass* GetGeoLocationClass() => Module1.RuntimeClassOfGeoLocation();

  /// <summary>
  /// Calls putInRange with bounds 0 and 6.2831853071795862 (2π) and a final argument of 0; the
  /// result for any angle is whatever putInRange gives for those bounds.
  /// </summary>
  internal static unsafe double rangeMinusPiToPi(double angle)
  {
    return Module1.putInRange(angle, 0.0, 6.2831853071795862, 0L);
  }

  /// <summary>
  /// Builds an ATL.aol from pString through iqk in place over h's own storage, then returns h as
  /// the AString. If iqk throws, the finally block passes the block to the two-argument delete.
  /// </summary>
  internal static unsafe AString* AssignAStringFromString(AString* h, string pString)
  {
    ATL.aol* pBuffer = (ATL.aol*) Module1.@new(8UL, (void*) h);
    bool flag = false;
    try
    {
      if ((IntPtr) pBuffer == IntPtr.Zero)
      {
        flag = true;
      }
      else
      {
        Module1.iqk(pBuffer, pString);
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) pBuffer, (void*) h);
    }
    return h;
  }

  internal static unsafe ATL.IAtlStringMgr* GetAtlStringManager() => Module1.AfxGetStringManager();

  /// <summary>
  /// Plain one-argument delete and new, the heap counterparts of the placement forms used above.
  /// </summary>
  internal static unsafe void DeleteRawBlock(void* p) => Module1.delete(p);

  internal static unsafe void* AllocateRawBlock(ulong nSize) => Module1.@new(nSize);

  /// <summary>
  /// The code -2147024882 goes to AfxThrowMemoryException and every other code to
  /// AfxThrowOleException. Both throw, so this method never returns normally, even for non-negative
  /// hr.
  /// </summary>
  internal static void ThrowOnComFailure(int hr)
  {
    if (hr == -2147024882)
      Module1.AfxThrowMemoryException();
    Module1.AfxThrowOleException(hr);
  }

  /// <summary>
  /// Always returns 0 after DeleteCriticalSection; the critical section must not be entered again
  /// afterwards.
  /// </summary>
  internal static unsafe int DeleteCriticalSectionHandle(ATL.CComCriticalSection* h)
  {
    Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*) h);
    return 0;
  }

  /// <summary>
  /// Returns a new BSTR that duplicates h's string, or null when h holds null.
  /// SysAllocStringByteLen copies exactly SysStringByteLen bytes, so embedded nulls and odd byte
  /// lengths survive, and the caller owns the result and must free it with SysFreeString.
  /// </summary>
  internal static unsafe char* CopyBstr(ATL.CComBSTR* h)
  {
    ulong num = (ulong) *(long*) h;
    if (num == 0UL)
      return (char*) 0L;
    return num != 0UL ? Module1.SysAllocStringByteLen((void*) *(long*) h, Module1.SysStringByteLen(num)) : Module1.SysAllocStringByteLen((void*) 0L, 0U);
  }

  /// <summary>
  /// True only for a null BSTR pointer; an allocated BSTR of length zero counts as not empty.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* h) => *(long*) h == 0L;

  /// <summary>
  /// Returns the VariantCopy HRESULT rather than raising it, unlike AssignVariantValue.
  /// </summary>
  internal static unsafe int CopyVariant(ATL.CComVariant* h, tagVARIANT* pSrc)
  {
    return Module1.VariantCopy((tagVARIANT*) h, pSrc);
  }

  /// <summary>
  /// Copies the 8-byte span value and returns h.
  /// </summary>
  [SpecialName]
  internal static unsafe ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* h, ATL.CFileTimeSpan* span)
  {
    *(long*) h = *(long*) span;
    return h;
  }

  internal static int _AfxInitManaged() => 0;

  /// <summary>
  /// Returns h without reading dcSrc or copying anything.
  /// </summary>
  [SpecialName]
  internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* h, CDumpContext* dcSrc) => h;

  /// <summary>
  /// Reads h's handle, zeroes h, then stores the handle in n, so afterwards only n holds it.
  /// Because the value is read before h is cleared, the result is the same when n and h are one
  /// object.
  /// </summary>
  [SpecialName]
  internal static unsafe ATL.CHandle* TransferHandle(ATL.CHandle* n, ATL.CHandle* h)
  {
    void* voidPtr = (void*) *(long*) h;
    *(long*) h = 0L;
    *(long*) n = (long) voidPtr;
    return n;
  }

  internal static unsafe void AttachHandle(ATL.CHandle* n, void* h) => *(long*) n = (long) h;

  /// <summary>
  /// Returns the stored handle and clears the slot, so the caller alone owns the handle afterwards.
  /// </summary>
  internal static unsafe void* DetachHandle(ATL.CHandle* h)
  {
    long num = *(long*) h;
    *(long*) h = 0L;
    return (void*) num;
  }

  internal static unsafe ATL.CAtlReleaseManagedClassFactories* GetReleaseFactoriesRef(
    ATL.CAtlReleaseManagedClassFactories* h)
  {
    return h;
  }

  /// <summary>
  /// Registers isp with _atexit_m so it runs during managed shutdown.
  /// </summary>
  internal static unsafe void RegisterExitCallback() => Module1._atexit_m((delegate*<void>) &Module1.isp);

  internal static unsafe void ResetIteratorBase(std._Iterator_base12* h)
  {
  }

  [SpecialName]
  internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* h, std.exception_ptr* _Rhs)
  {
    // Copying goes through __ExceptionPtrCopy; h is returned for chaining.
    Module1.__ExceptionPtrCopy((void*) h, (void*) _Rhs);
    return h;
  }

  /// <summary>
  /// Returns h without reading A_0.
  /// </summary>
  [SpecialName]
  internal static unsafe std.aqp* AssignAqpValue(std.aqp* h, std.aqp* A_0) => h;

  internal static unsafe std._Ignore* GetIgnoreRef(std._Ignore* h) => h;

  /// <summary>
  /// With a null pBuffer, p is freed by the one-argument delete. Otherwise p is left alone and only
  /// the first byte of pBuffer is set to 0.
  /// </summary>
  internal static unsafe void delete(void* p, PolymorphicBase* pBuffer)
  {
    if ((IntPtr) pBuffer == IntPtr.Zero)
      Module1.delete(p);
    else
      *(sbyte*) pBuffer = (sbyte) 0;
  }

  /// <summary>
  /// Zeroes the 32-bit count and returns h.
  /// </summary>
  internal static unsafe ReferenceCount* ResetReferenceCount(ReferenceCount* h)
  {
    *(int*) h = 0;
    return h;
  }

  internal static unsafe void ReleaseReferenceCount(ReferenceCount* h)
  {
  }

  /// <summary>
  /// A_0 is never read and the target is reset to 0, so assignment does not copy the source's
  /// count; the private, unchecked and thread-safe variants below behave the same way.
  /// </summary>
  [SpecialName]
  internal static unsafe ReferenceCount* AssignReferenceCount(ReferenceCount* h, ReferenceCount* A_0)
  {
    *(int*) h = 0;
    return h;
  }

  [SpecialName]
  internal static unsafe PrivateReferenceCount* AssignPrivateReferenceCount(
    PrivateReferenceCount* h,
    PrivateReferenceCount* A_0)
  {
    *(int*) h = 0;
    return h;
  }

  [SpecialName]
  internal static unsafe UncheckedReferenceCount* AssignUncheckedReferenceCount(
    UncheckedReferenceCount* h,
    UncheckedReferenceCount* A_0)
  {
    *(int*) h = 0;
    return h;
  }

  /// <summary>
  /// Plain non-atomic increment of the 32-bit count, with no upper bound checked.
  /// </summary>
  internal static unsafe void IncrementUncheckedReferenceCount(UncheckedReferenceCount* h)
  {
    ++*(int*) h;
  }

  [SpecialName]
  internal static unsafe ThreadSafeReferenceCount* AssignThreadSafeReferenceCount(
    ThreadSafeReferenceCount* h,
    ThreadSafeReferenceCount* A_0)
  {
    *(int*) h = 0;
    return h;
  }

  internal static unsafe void ReleaseFieldLocation(FieldLocation* h)
  {
  }

  /// <summary>
  /// Always reports valid; h is not read.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsFieldLocationValid(FieldLocation* h) => true;

  internal static unsafe void ReleaseUncheckedReferenceCount(UncheckedReferenceCount* h)
  {
  }

  /// <summary>
  /// Zeroes the first 8 bytes of the holder and returns it.
  /// </summary>
  internal static unsafe ReferenceableClass.ProxyHolder* ResetProxyHolder(ReferenceableClass.ProxyHolder* h)
  {
    *(long*) h = 0L;
    return h;
  }
}
