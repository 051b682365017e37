/*
 * Helpers that work on native memory, mostly by reading, writing or zeroing the first 8 bytes of a
 * wrapper as one pointer-sized slot. Ownership moves in a fixed way: a Take...From method reads
 * the source slot, zeroes it and stores the pointer in the target, and an Extract... method
 * returns the pointer and leaves its slot at 0. A Destroy...Handle method tears an object down
 * only when its slot is non-null. The Marshal...Out methods give a null proxy for a zero slot;
 * four of them also zero the slot and build the proxy themselves, so a later Destroy on that slot
 * does nothing. Iterator helpers read an address, step it by a fixed number of bytes and compare
 * it with an end address, while MoveConstruct and MoveAssign pairs share one call each with the
 * arguments swapped.
 */
using System.Runtime.InteropServices;

internal partial class Module_
{
  internal static unsafe void AllocateAndInitGv(int unused, NodeAllocator* allocator, NativeNodePointer* ptr)
  {
    NativeNodePointer* node = (NativeNodePointer*)@new(24ul, (void*)ptr);
    // The flag turns true only after hre returns, which lets the finally block tell a normal exit
    // from an exception; without it, every node that was built correctly would be deleted.
    bool constructed = false;
    try
    {
      // A null block from @new skips hre but still counts as constructed, so the finally block
      // never calls delete on a null pointer.
      if (node != null)
        hre(node);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)node, (void*)ptr);
    }
  }

  internal static unsafe std.piecewise_construct_t* ForwardPiecewiseTag(std.piecewise_construct_t* arg)
  {
    return arg;
  }

  /// <summary>
  /// Follows the same allocate-then-construct pattern as AllocateAndInitGv, with kzi in place of
  /// hre. Delete with ptr runs only when kzi throws.
  /// </summary>
  internal static unsafe void AllocateAndInitAlh(crs.alj* allocator, std.alh* ptr)
  {
    std.alh* node = (std.alh*)@new(24ul, (void*)ptr);
    bool constructed = false;
    try
    {
      if (node != null)
        kzi(node);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)node, (void*)ptr);
    }
  }

  /// <summary>
  /// Writes the address held in value into the first 8 bytes of self, not the ARuntimeClass* it
  /// points to. It returns self so calls can be chained; AssignRuntimeClass makes the same write.
  /// </summary>
  internal static unsafe NativeLongValue* StoreRuntimeClass(NativeLongValue* self, ARuntimeClass** value)
  {
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe std.alp* ForwardAlp(std.alp* value)
  {
    return value;
  }

  /// <summary>
  /// Reinterprets the pointer without reading memory, so the result is only as valid as value.
  /// </summary>
  internal static unsafe ARuntimeClass** CastToRuntimeClassPtr(std.alp* value)
  {
    return (ARuntimeClass**)value;
  }

  /// <summary>
  /// Zeroes self first, so kqb, given source and then self, starts from an empty target.
  /// MoveAssignBeq calls kqb on the same types without zeroing, so that target keeps its old value
  /// going in.
  /// </summary>
  internal static unsafe dh* MoveConstructDh(dh* self, beq* source)
  {
    *(long*)self = 0L;
    kqb((dh*)source, self);
    return self;
  }

  /// <summary>
  /// Copies the raw 8-byte slot into result. CopyWithLink differs only in passing that value
  /// through lnk first.
  /// </summary>
  internal static unsafe std70.bmv* CopyValueTo(dh* self, std70.bmv* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  /// <summary>
  /// Stores what lnk returns for self's slot, not the slot itself. The two values may differ, so
  /// this method and CopyValueTo cannot be swapped for each other.
  /// </summary>
  internal static unsafe std70.bmv* CopyWithLink(dh* self, std70.bmv* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  /// <summary>
  /// Follows the zero-then-call pattern of MoveConstructDh, using kqd; MoveAssignBia is the form
  /// that does not zero.
  /// </summary>
  internal static unsafe nr* MoveConstructNr(nr* self, bia* source)
  {
    *(long*)self = 0L;
    kqd((nr*)source, self);
    return self;
  }

  /// <summary>
  /// Frees the AString held in the slot: a null slot is skipped, otherwise lez runs and then
  /// delete. The slot still holds the old address afterward, so this must not run twice on one
  /// slot.
  /// </summary>
  internal static unsafe void DestroyStringHandle(bbt* self)
  {
    // The slot is read before the null test, so a handle already emptied by ExtractAString or
    // TakeAStringFrom passes through with nothing done.
    AString* value = (AString*)*(long*)self;
    if (value != null)
    {
      lez(value);
      delete((void*)value);
    }
  }

  /// <summary>
  /// Zeroes the target, then calls kqe with source first. MoveAssignBdt puts its bdt target in that
  /// same first position instead.
  /// </summary>
  internal static unsafe bjm* MoveConstructBjm(bjm* self, bdt* source)
  {
    *(long*)self = 0L;
    kqe((bjm*)source, self);
    return self;
  }

  /// <summary>
  /// Both sides are viewed as beb before kqt, the call that MoveConstructBeb and MoveAssignBjn also
  /// use; the target is zeroed first.
  /// </summary>
  internal static unsafe anc* MoveConstructAnc(anc* self, bea* source)
  {
    *(long*)self = 0L;
    kqt((beb*)source, (beb*)self);
    return self;
  }

  /// <summary>
  /// Passes whatever pointer sits in the slot, null included, to lku, and leaves the slot
  /// unchanged.
  /// </summary>
  internal static unsafe void ReleaseBoundedSpace(NativeNullCheckHandleBca* self)
  {
    lku((BoundedSpace*)*(long*)self);
  }

  /// <summary>
  /// Zeroes the target, then calls kqu with both sides viewed as NativePointerRef; MoveConstructBef
  /// and MoveAssignBjz use the same call.
  /// </summary>
  internal static unsafe bcv* MoveConstructBcv(bcv* self, bgn* source)
  {
    *(long*)self = 0L;
    kqu((NativePointerRef*)source, (NativePointerRef*)self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kqh; MoveAssignBet is the form that does not zero.
  /// </summary>
  internal static unsafe bjp* MoveConstructBjp(bjp* self, bet* source)
  {
    *(long*)self = 0L;
    kqh((bjp*)source, self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kqi; MoveAssignBiz is the form that does not zero.
  /// </summary>
  internal static unsafe bjs* MoveConstructBjs(bjs* self, biz* source)
  {
    *(long*)self = 0L;
    kqi((bjs*)source, self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kqj; MoveAssignBiw is the form that does not zero.
  /// </summary>
  internal static unsafe bfk* MoveConstructBfk(bfk* self, biw* source)
  {
    *(long*)self = 0L;
    kqj((bfk*)source, self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kqk; MoveAssignBix is the form that does not zero.
  /// </summary>
  internal static unsafe bfl* MoveConstructBfl(bfl* self, bix* source)
  {
    *(long*)self = 0L;
    kqk((bfl*)source, self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kql; MoveAssignBiy is the form that does not zero.
  /// </summary>
  internal static unsafe bfm* MoveConstructBfm(bfm* self, biy* source)
  {
    *(long*)self = 0L;
    kql((bfm*)source, self);
    return self;
  }

  /// <summary>
  /// Uses the same null-guarded teardown as DestroyStringHandle, but with mcb and then llu in place
  /// of delete. A slot already emptied by ExtractLeader or TakeLeaderFrom makes this do nothing.
  /// </summary>
  internal static unsafe void DestroyLeaderHandle(Isthmus* self)
  {
    Leader* value = (Leader*)*(long*)self;
    if (value != null)
    {
      mcb(value);
      llu((void*)value);
    }
  }

  /// <summary>
  /// Zeroes the target, then calls kqv with both sides viewed as rz; MoveConstructRz and
  /// MoveAssignBjt share this call.
  /// </summary>
  internal static unsafe ur* MoveConstructUr(ur* self, bfp* source)
  {
    *(long*)self = 0L;
    kqv((rz*)source, (rz*)self);
    return self;
  }

  /// <summary>
  /// Returns the negation of kpi, marshalled as a one-byte bool, so the result is true exactly when
  /// kpi reports false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualTo(crs.adf* self, crs.tw* other)
  {
    return !kpi(self, other);
  }

  /// <summary>
  /// Null-guarded teardown that runs mbk and then delete. MarshalLightFamilyOut zeroes this slot
  /// when it hands the object to a proxy, so running this afterward does nothing.
  /// </summary>
  internal static unsafe void DestroyLightFamilyHandle(Nimbus* self)
  {
    LightFamily* value = (LightFamily*)*(long*)self;
    if (value != null)
    {
      mbk(value);
      delete((void*)value);
    }
  }

  /// <summary>
  /// Null-guarded teardown that runs mai and then delete. MarshalLightTypeOut zeroes the slot
  /// first, so this cannot reach an object a proxy now holds.
  /// </summary>
  internal static unsafe void DestroyLightTypeHandle(Summit* self)
  {
    LightType* value = (LightType*)*(long*)self;
    if (value != null)
    {
      mai(value);
      delete((void*)value);
    }
  }

  /// <summary>
  /// Null-guarded teardown that runs lly and then delete. After MarshalLightGroupManagerOut the
  /// slot is 0, so this does nothing.
  /// </summary>
  internal static unsafe void DestroyLightGroupManagerHandle(Orchard* self)
  {
    LightGroupManager* value = (LightGroupManager*)*(long*)self;
    if (value != null)
    {
      lly(value);
      delete((void*)value);
    }
  }

  /// <summary>
  /// Zeroes the target, then calls kqw with both sides viewed as bky; MoveConstructBky and
  /// MoveAssignBka use the same call.
  /// </summary>
  internal static unsafe bmu* MoveConstructBmu(bmu* self, bhn* source)
  {
    *(long*)self = 0L;
    kqw((bky*)source, (bky*)self);
    return self;
  }

  /// <summary>
  /// Makes the same write as StoreRuntimeClass: the slot receives the pointer-to-pointer's own
  /// address.
  /// </summary>
  internal static unsafe NativeLongValue* AssignRuntimeClass(NativeLongValue* self, ARuntimeClass** value)
  {
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Reads the iterator's current address as an ElementId pointer. With AdvanceIterator4 and
  /// IsNotEqualIterator, this walks a run of 4-byte elements.
  /// </summary>
  internal static unsafe ElementId* GetElementIdPointer(std70.bmv* self)
  {
    return (ElementId*)*(long*)self;
  }

  /// <summary>
  /// Moves the raw address forward 4 bytes per call, so a slot at 1000 becomes 1004 and then 1008.
  /// There is no bounds check, so the caller must test against an end iterator before reading.
  /// </summary>
  internal static unsafe std70.bmv* AdvanceIterator4(std70.bmv* self)
  {
    *(long*)self = *(long*)self + 4L;
    return self;
  }

  /// <summary>
  /// Compares the two raw addresses, not the elements they point to.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualIterator(std70.bmv* self, std70.bmv* right)
  {
    return *(long*)self != *(long*)right;
  }

  internal static unsafe bmt* ForwardBmt(bmt* self)
  {
    return self;
  }

  internal static unsafe bmt* ForwardBmt(bmt* self, bmt* other)
  {
    return self;
  }

  internal static unsafe void NoOpTw(crs.tw* self)
  {
  }

  /// <summary>
  /// Copies the header's first 8 bytes into the iterator, so the iterator starts at whatever
  /// address the header stores first.
  /// </summary>
  internal static unsafe NativeTreeIterator* CopyCmValue(NativeTreeHeader* self, NativeTreeIterator* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  /// <summary>
  /// Views the set as NativeTreeBase and returns kub's result; GetKbSize and GetKbSizeWithTag make
  /// the same call.
  /// </summary>
  internal static unsafe uint GetJpSize(NativeTreeSet* self)
  {
    return kub((NativeTreeBase*)self);
  }

  /// <summary>
  /// Calls kqe with this bdt in the first position, the spot MoveConstructBjm gives to its source.
  /// No zeroing comes before the call.
  /// </summary>
  internal static unsafe void MoveAssignBdt(bdt* self, bjm* other)
  {
    kqe((bjm*)self, other);
  }

  /// <summary>
  /// Zeroes the target, then calls kqt; MoveAssignBjn is the form that does not zero.
  /// </summary>
  internal static unsafe beb* MoveConstructBeb(beb* self, bjn* source)
  {
    *(long*)self = 0L;
    kqt((beb*)source, self);
    return self;
  }

  /// <summary>
  /// Zeroes the target, then calls kqu; MoveAssignBjz is the form that does not zero.
  /// </summary>
  internal static unsafe NativePointerRef* MoveConstructBef(NativePointerRef* self, bjz* source)
  {
    *(long*)self = 0L;
    kqu((NativePointerRef*)source, self);
    return self;
  }

  /// <summary>
  /// The form of MoveConstructDh that does not zero: the target goes into kqb still holding its
  /// current value.
  /// </summary>
  internal static unsafe void MoveAssignBeq(beq* self, dh* other)
  {
    kqb((dh*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBjp that does not zero, calling kqh.
  /// </summary>
  internal static unsafe void MoveAssignBet(bet* self, bjp* other)
  {
    kqh((bjp*)self, other);
  }

  /// <summary>
  /// Zeroes the target, then calls kqv; MoveAssignBjt is the form that does not zero.
  /// </summary>
  internal static unsafe rz* MoveConstructRz(rz* self, bjt* source)
  {
    *(long*)self = 0L;
    kqv((rz*)source, self);
    return self;
  }

  /// <summary>
  /// Writes 0 into the iterator slot. GetCmOffset28 must not be used on it until a node address is
  /// stored, because that method would turn 0 into 28.
  /// </summary>
  internal static unsafe NativeTreeIterator* ZeroCm(NativeTreeIterator* self)
  {
    *(long*)self = 0L;
    return self;
  }

  /// <summary>
  /// Adds 28 bytes to the node address and views the result as an ElementId, so a node at 1000
  /// yields 1028. Nothing is read here, so any address passes through unchecked.
  /// </summary>
  internal static unsafe ElementId* GetCmOffset28(NativeTreeIterator* self)
  {
    return (ElementId*)(*(long*)self + 28L);
  }

  /// <summary>
  /// Zeroes the target, then calls kqw; MoveAssignBka is the form that does not zero.
  /// </summary>
  internal static unsafe bky* MoveConstructBky(bky* self, bka* source)
  {
    *(long*)self = 0L;
    kqw((bky*)source, self);
    return self;
  }

  /// <summary>
  /// The form of MoveConstructNr that does not zero, calling kqd.
  /// </summary>
  internal static unsafe void MoveAssignBia(bia* self, nr* other)
  {
    kqd((nr*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBfk that does not zero, calling kqj.
  /// </summary>
  internal static unsafe void MoveAssignBiw(biw* self, bfk* other)
  {
    kqj((bfk*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBfl that does not zero, calling kqk.
  /// </summary>
  internal static unsafe void MoveAssignBix(bix* self, bfl* other)
  {
    kqk((bfl*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBfm that does not zero, calling kql.
  /// </summary>
  internal static unsafe void MoveAssignBiy(biy* self, bfm* other)
  {
    kql((bfm*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBjs that does not zero, calling kqi.
  /// </summary>
  internal static unsafe void MoveAssignBiz(biz* self, bjs* other)
  {
    kqi((bjs*)self, other);
  }

  /// <summary>
  /// Sets the iterator's starting address for a walk driven by GetElementIdPointer and
  /// AdvanceIterator4.
  /// </summary>
  internal static unsafe std70.bmv* StoreElementId(std70.bmv* self, ElementId* ptr)
  {
    *(long*)self = (long)ptr;
    return self;
  }

  /// <summary>
  /// Tests raw address equality, the inverse of IsNotEqualIterator.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqualIterator(std70.bmv* self, std70.bmv* right)
  {
    return *(long*)self == *(long*)right;
  }

  internal static unsafe void NoOpTz(crs.tz* self)
  {
  }

  /// <summary>
  /// Copies count 4-byte items with memmove, which copies correctly even when the ranges overlap;
  /// count 3 moves 12 bytes. The caller must keep count * 4 within both buffers.
  /// </summary>
  internal static unsafe void CopyUintArray(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool unused)
  {
    memmove(toObj, fromObj, count * 4ul);
  }

  /// <summary>
  /// Works like CopyUintArray with 12-byte items, so count 3 moves 36 bytes.
  /// </summary>
  internal static unsafe void CopyTriples(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool unused)
  {
    memmove(toObj, fromObj, count * 12ul);
  }

  /// <summary>
  /// Works like CopyUintArray with 40-byte items: count 3 moves 120 bytes, and count 0 moves
  /// nothing.
  /// </summary>
  internal static unsafe void CopyFortyByteBlocks(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool unused)
  {
    memmove(toObj, fromObj, count * 40ul);
  }

  /// <summary>
  /// Returns kub's result for the tree unchanged.
  /// </summary>
  internal static unsafe uint GetKbSize(NativeTreeBase* allocator)
  {
    return kub(allocator);
  }

  /// <summary>
  /// The form of MoveConstructBeb that does not zero, calling kqt.
  /// </summary>
  internal static unsafe void MoveAssignBjn(bjn* self, beb* other)
  {
    kqt((beb*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructRz that does not zero, calling kqv.
  /// </summary>
  internal static unsafe void MoveAssignBjt(bjt* self, rz* other)
  {
    kqv((rz*)self, other);
  }

  internal static unsafe NativeTreeSentinel* ZeroKr(NativeTreeSentinel* self)
  {
    *(long*)self = 0L;
    return self;
  }

  /// <summary>
  /// Stores the CurveLoop pointer without reading or freeing any pointer already in the slot, so a
  /// previous value is overwritten rather than released.
  /// </summary>
  internal static unsafe NativeCurveLoopHandle* StoreCurveLoop(NativeCurveLoopHandle* self, CurveLoop* value)
  {
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// The form of MoveConstructBef that does not zero, calling kqu.
  /// </summary>
  internal static unsafe void MoveAssignBjz(bjz* self, NativePointerRef* other)
  {
    kqu((NativePointerRef*)self, other);
  }

  /// <summary>
  /// The form of MoveConstructBky that does not zero, calling kqw.
  /// </summary>
  internal static unsafe void MoveAssignBka(bka* self, bky* other)
  {
    kqw((bky*)self, other);
  }

  /// <summary>
  /// Overwrites the slot like StoreCurveLoop, here with a GCurve pointer.
  /// </summary>
  internal static unsafe NativeSourceHandle* StoreGCurve(NativeSourceHandle* self, GCurve* value)
  {
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe bdt* ForwardBdt(bdt* arg)
  {
    return arg;
  }

  internal static unsafe ElementId* ForwardElementId(ElementId* value)
  {
    return value;
  }

  internal static unsafe bdz* ForwardBdz(bdz* arg)
  {
    return arg;
  }

  /// <summary>
  /// Moves a Pick from source to self: source is read, then zeroed, then its old pointer goes into
  /// self. A pointer already in self is overwritten without being freed.
  /// </summary>
  internal static unsafe Spruce* TakePickFrom(Spruce* self, bdz* source)
  {
    // The value is read before source is zeroed; doing those steps the other way round would store
    // 0 in self.
    Pick* value = (Pick*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe bea* ForwardBea(bea* arg)
  {
    return arg;
  }

  internal static unsafe bej* ForwardBej(bej* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a BoundedSpace the same way. Afterward source holds 0, so ReleaseBoundedSpace on
  /// source would pass null to lku.
  /// </summary>
  internal static unsafe NativeNullCheckHandleBca* TakeBoundedSpaceFrom(NativeNullCheckHandleBca* self, bej* source)
  {
    BoundedSpace* value = (BoundedSpace*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe bep* ForwardBep(bep* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off an AString the same way; DestroyStringHandle on the emptied source then does
  /// nothing.
  /// </summary>
  internal static unsafe bbt* TakeAStringFrom(bbt* self, bep* source)
  {
    AString* value = (AString*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe beq* ForwardBeq(beq* arg)
  {
    return arg;
  }

  internal static unsafe fm* ForwardFm(fm* arg)
  {
    return arg;
  }

  internal static unsafe bet* ForwardBet(bet* arg)
  {
    return arg;
  }

  internal static unsafe bfp* ForwardBfp(bfp* arg)
  {
    return arg;
  }

  internal static unsafe bfq* ForwardBfq(bfq* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a Leader the same way; DestroyLeaderHandle on the emptied source then does nothing.
  /// </summary>
  internal static unsafe Isthmus* TakeLeaderFrom(Isthmus* self, bfq* source)
  {
    Leader* value = (Leader*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives a null proxy for a zero slot and otherwise leaves the conversion to izi. The slot is
  /// neither read again nor cleared here.
  /// </summary>
  internal static unsafe void MarshalLeaderOut(Isthmus* nativeObj, ref Autodesk.Revit.Proxy.DB.LeaderProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      izi(nativeObj, ref managedObj);
  }

  internal static unsafe bgh* ForwardBgh(bgh* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a Trf the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Gully* TakeTrfFrom(Gully* self, bgh* source)
  {
    Trf* value = (Trf*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe bgn* ForwardBgn(bgn* arg)
  {
    return arg;
  }

  internal static unsafe bgy* ForwardBgy(bgy* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off an InitialColor the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe NativeNullCheckHandleBcw* TakeInitialColorFrom(NativeNullCheckHandleBcw* self, bgy* source)
  {
    InitialColor* value = (InitialColor*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jcf; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalInitialColorOut(NativeNullCheckHandleBcw* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.InitialColorProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jcf(nativeObj, ref managedObj);
  }

  internal static unsafe bhb* ForwardBhb(bhb* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off an InitialIntensity the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Beacon* TakeInitialIntensityFrom(Beacon* self, bhb* source)
  {
    InitialIntensity* value = (InitialIntensity*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jcr; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalInitialIntensityOut(Beacon* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.InitialIntensityProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jcr(nativeObj, ref managedObj);
  }

  internal static unsafe bhi* ForwardBhi(bhi* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightDistribution the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Meadow* TakeLightDistributionFrom(Meadow* self, bhi* source)
  {
    LightDistribution* value = (LightDistribution*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jdp; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalLightDistributionOut(Meadow* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightDistributionProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jdp(nativeObj, ref managedObj);
  }

  internal static unsafe bhj* ForwardBhj(bhj* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightFamily the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Nimbus* TakeLightFamilyFrom(Nimbus* self, bhj* source)
  {
    LightFamily* value = (LightFamily*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Unlike MarshalLeaderOut, this builds the proxy itself: a non-zero pointer is moved out of the
  /// slot, the slot is set to 0, and the proxy is made from the pointer and true.
  /// </summary>
  internal static unsafe void MarshalLightFamilyOut(Nimbus* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightFamilyProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    // The slot is read as unsigned only for the zero test; a zero slot is left as it is and yields
    // null.
    ulong handle = (ulong)*(long*)nativeObj;
    if (handle == 0ul)
    {
      managedObj = null;
    }
    else
    {
      LightFamily* value = (LightFamily*)handle;
      *(long*)nativeObj = 0L;
      // The slot is already 0 here, so DestroyLightFamilyHandle on it no longer reaches the object
      // that was passed to the proxy.
      managedObj = new Autodesk.Revit.Proxy.DB.Lighting.LightFamilyProxy(value, true);
    }
  }

  internal static unsafe bhk* ForwardBhk(bhk* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightType the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Summit* TakeLightTypeFrom(Summit* self, bhk* source)
  {
    LightType* value = (LightType*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Follows the same steps as MarshalLightFamilyOut: a non-zero pointer leaves the slot, which
  /// becomes 0, before the LightTypeProxy is made with true.
  /// </summary>
  internal static unsafe void MarshalLightTypeOut(Summit* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightTypeProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    ulong handle = (ulong)*(long*)nativeObj;
    if (handle == 0ul)
    {
      managedObj = null;
    }
    else
    {
      LightType* value = (LightType*)handle;
      *(long*)nativeObj = 0L;
      managedObj = new Autodesk.Revit.Proxy.DB.Lighting.LightTypeProxy(value, true);
    }
  }

  internal static unsafe bhl* ForwardBhl(bhl* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightGroupManager the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Orchard* TakeLightGroupManagerFrom(Orchard* self, bhl* source)
  {
    LightGroupManager* value = (LightGroupManager*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Follows the same steps as MarshalLightFamilyOut: the slot is cleared before the proxy is made,
  /// so DestroyLightGroupManagerHandle then does nothing.
  /// </summary>
  internal static unsafe void MarshalLightGroupManagerOut(Orchard* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightGroupManagerProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    ulong handle = (ulong)*(long*)nativeObj;
    if (handle == 0ul)
    {
      managedObj = null;
    }
    else
    {
      LightGroupManager* value = (LightGroupManager*)handle;
      *(long*)nativeObj = 0L;
      managedObj = new Autodesk.Revit.Proxy.DB.Lighting.LightGroupManagerProxy(value, true);
    }
  }

  internal static unsafe bhm* ForwardBhm(bhm* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightGroupProxy pointer the same way: read from source, clear source, store in
  /// self.
  /// </summary>
  internal static unsafe Prism* TakeLightGroupProxyFrom(Prism* self, bhm* source)
  {
    LightGroupProxy* value = (LightGroupProxy*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Follows the same steps as MarshalLightFamilyOut: the slot is cleared and the proxy is built
  /// from the moved pointer and true.
  /// </summary>
  internal static unsafe void MarshalLightGroupProxyOut(Prism* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightGroupProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    ulong handle = (ulong)*(long*)nativeObj;
    if (handle == 0ul)
    {
      managedObj = null;
    }
    else
    {
      LightGroupProxy* value = (LightGroupProxy*)handle;
      *(long*)nativeObj = 0L;
      managedObj = new Autodesk.Revit.Proxy.DB.Lighting.LightGroupProxy(value, true);
    }
  }

  internal static unsafe bhn* ForwardBhn(bhn* arg)
  {
    return arg;
  }

  internal static unsafe bho* ForwardBho(bho* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LightShape the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Ridge* TakeLightShapeFrom(Ridge* self, bho* source)
  {
    LightShape* value = (LightShape*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jea; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalLightShapeOut(Ridge* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightShapeProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jea(nativeObj, ref managedObj);
  }

  internal static unsafe bhp* ForwardBhp(bhp* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a LossFactor the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Valley* TakeLossFactorFrom(Valley* self, bhp* source)
  {
    LossFactor* value = (LossFactor*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jee; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalLossFactorOut(Valley* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LossFactorProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jee(nativeObj, ref managedObj);
  }

  internal static unsafe bia* ForwardBia(bia* arg)
  {
    return arg;
  }

  internal static unsafe bib* ForwardBib(bib* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a PointCollection the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Delta* TakePointCollectionFrom(Delta* self, bib* source)
  {
    PointCollection* value = (PointCollection*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe bid* ForwardBid(bid* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a ModelPath the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Willow* TakeModelPathFrom(Willow* self, bid* source)
  {
    ModelPath* value = (ModelPath*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jfl; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalModelPathOut(Willow* nativeObj, ref Autodesk.Revit.Proxy.DB.ModelPathProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jfl(nativeObj, ref managedObj);
  }

  internal static unsafe bij* ForwardBij(bij* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a Plane the same way: read from source, clear source, store in self.
  /// </summary>
  internal static unsafe Upland* TakePlaneFrom(Upland* self, bij* source)
  {
    Plane* value = (Plane*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Gives null for a zero slot and otherwise calls jah; the slot is not cleared here.
  /// </summary>
  internal static unsafe void MarshalPlaneOut(Upland* nativeObj, ref Autodesk.Revit.Proxy.DB.PlaneProxy managedObj, _api_proxytype_tag_owner ownerTag)
  {
    if (*(long*)nativeObj == 0L)
      managedObj = null;
    else
      jah(nativeObj, ref managedObj);
  }

  internal static unsafe biw* ForwardBiw(biw* arg)
  {
    return arg;
  }

  internal static unsafe ScheduleFieldId* ForwardScheduleFieldId(ScheduleFieldId* value)
  {
    return value;
  }

  internal static unsafe bix* ForwardBix(bix* arg)
  {
    return arg;
  }

  internal static unsafe ScheduleSortGroupField* ForwardScheduleSortGroupField(ScheduleSortGroupField* value)
  {
    return value;
  }

  internal static unsafe biy* ForwardBiy(biy* arg)
  {
    return arg;
  }

  internal static unsafe ScheduleFilter* ForwardScheduleFilter(ScheduleFilter* value)
  {
    return value;
  }

  internal static unsafe biz* ForwardBiz(biz* arg)
  {
    return arg;
  }

  /// <summary>
  /// Works the same as AllocateAndInitGv: a 24-byte block goes through hre and is deleted with ptr
  /// only if hre throws.
  /// </summary>
  internal static unsafe void AllocateAndInitGvFromSource(NodeAllocator* self, NativeNodePointer* ptr)
  {
    NativeNodePointer* node = (NativeNodePointer*)@new(24ul, (void*)ptr);
    bool constructed = false;
    try
    {
      if (node != null)
        hre(node);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)node, (void*)ptr);
    }
  }

  /// <summary>
  /// Passes the header, viewed as std.jf, and value to kyy and returns the node kyy produces.
  /// </summary>
  internal static unsafe NativeTreeNode* EmplaceFromElementId(NativeTreeHeader* self, std._Nil unused, ElementId* value)
  {
    return kyy((std.jf*)self, value);
  }

  internal static unsafe NativeTreeIterator* ForwardCm(NativeTreeIterator* arg)
  {
    return arg;
  }

  /// <summary>
  /// Works the same as AllocateAndInitAlh: kzi builds the block, and delete with ptr runs only if
  /// kzi throws.
  /// </summary>
  internal static unsafe void AllocateAndInitAlhFromAlloc(int unused, crs.alj* allocator, std.alh* ptr)
  {
    std.alh* node = (std.alh*)@new(24ul, (void*)ptr);
    bool constructed = false;
    try
    {
      if (node != null)
        kzi(node);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)node, (void*)ptr);
    }
  }

  internal static unsafe NativeLongValue* ForwardAlx(NativeLongValue* arg)
  {
    return arg;
  }

  /// <summary>
  /// Returns the same kub result as GetKbSize.
  /// </summary>
  internal static unsafe uint GetKbSizeWithTag(int unused, NativeTreeBase* allocator)
  {
    return kub(allocator);
  }

  internal static unsafe NativeCurveLoopHandle* ForwardBct(NativeCurveLoopHandle* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a pointer between two handles of one type. If self and source are the same slot
  /// holding P, that slot is zeroed and then P is written back, so it still ends holding P.
  /// </summary>
  internal static unsafe NativeCurveLoopHandle* TakeCurveLoopFrom(NativeCurveLoopHandle* self, NativeCurveLoopHandle* source)
  {
    CurveLoop* value = (CurveLoop*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  internal static unsafe NativeSourceHandle* ForwardBkb(NativeSourceHandle* arg)
  {
    return arg;
  }

  /// <summary>
  /// Hands off a GCurve the same way as TakeCurveLoopFrom, with the same result when self and
  /// source are one slot.
  /// </summary>
  internal static unsafe NativeSourceHandle* TakeGCurveFrom(NativeSourceHandle* self, NativeSourceHandle* source)
  {
    GCurve* value = (GCurve*)*(long*)source;
    *(long*)source = 0L;
    *(long*)self = (long)value;
    return self;
  }

  /// <summary>
  /// Copies the raw slot into result; CopyNrLinked stores lnk's result instead.
  /// </summary>
  internal static unsafe std70.bnf* CopyNrValue(nr* self, std70.bnf* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnf* CopyNrLinked(nr* self, std70.bnf* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bng* CopyBjmValue(bjm* self, std70.bng* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  /// <summary>
  /// Stores lnk applied to the slot rather than the slot itself, unlike CopyBjmValue.
  /// </summary>
  internal static unsafe std70.bng* CopyBjmLinked(bjm* self, std70.bng* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  /// <summary>
  /// Returns the Pick and leaves the slot at 0, so from then on the caller holds the pointer that
  /// was in this slot. A zero slot returns null.
  /// </summary>
  internal static unsafe Pick* ReleasePick(bdz* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (Pick*)value;
  }

  internal static unsafe std70.bnh* CopyBebValue(beb* self, std70.bnh* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnh* CopyBebLinked(beb* self, std70.bnh* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bni* CopyBefValue(NativePointerRef* self, std70.bni* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bni* CopyBefLinked(NativePointerRef* self, std70.bni* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  /// <summary>
  /// Returns the BoundedSpace and zeroes the slot, so ReleaseBoundedSpace on it afterward passes
  /// null to lku.
  /// </summary>
  internal static unsafe BoundedSpace* ExtractBoundedSpace(bej* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (BoundedSpace*)value;
  }

  /// <summary>
  /// Returns the AString and zeroes the slot, so DestroyStringHandle on it afterward does nothing.
  /// </summary>
  internal static unsafe AString* ExtractAString(bep* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (AString*)value;
  }

  internal static unsafe std70.bnk* CopyBjpValue(bjp* self, std70.bnk* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnk* CopyBjpLinked(bjp* self, std70.bnk* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bnl* CopyBjsValue(bjs* self, std70.bnl* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnl* CopyBjsLinked(bjs* self, std70.bnl* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bnm* CopyBfkValue(bfk* self, std70.bnm* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnm* CopyBfkLinked(bfk* self, std70.bnm* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bnn* CopyBflValue(bfl* self, std70.bnn* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnn* CopyBflLinked(bfl* self, std70.bnn* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bno* CopyBfmValue(bfm* self, std70.bno* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bno* CopyBfmLinked(bfm* self, std70.bno* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe std70.bnp* CopyRzValue(rz* self, std70.bnp* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bnp* CopyRzLinked(rz* self, std70.bnp* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  /// <summary>
  /// Returns the Leader and zeroes the slot, which makes a later DestroyLeaderHandle do nothing.
  /// </summary>
  internal static unsafe Leader* ExtractLeader(bfq* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (Leader*)value;
  }

  internal static unsafe Trf* ExtractTrf(bgh* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (Trf*)value;
  }

  internal static unsafe InitialColor* ExtractInitialColor(bgy* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (InitialColor*)value;
  }

  internal static unsafe InitialIntensity* ExtractInitialIntensity(bhb* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (InitialIntensity*)value;
  }

  internal static unsafe LightDistribution* ExtractLightDistribution(bhi* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightDistribution*)value;
  }

  /// <summary>
  /// Returns the LightFamily and zeroes the slot, as MarshalLightFamilyOut does before it builds a
  /// proxy.
  /// </summary>
  internal static unsafe LightFamily* ExtractLightFamily(bhj* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightFamily*)value;
  }

  internal static unsafe LightType* ExtractLightType(bhk* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightType*)value;
  }

  internal static unsafe LightGroupManager* ExtractLightGroupManager(bhl* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightGroupManager*)value;
  }

  internal static unsafe LightGroupProxy* ExtractLightGroupProxy(bhm* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightGroupProxy*)value;
  }

  internal static unsafe std70.bns* CopyBkyValue(bky* self, std70.bns* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std70.bns* CopyBkyLinked(bky* self, std70.bns* result)
  {
    *(long*)result = (long)lnk(*(long*)self);
    return result;
  }

  internal static unsafe LightShape* ExtractLightShape(bho* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LightShape*)value;
  }

  internal static unsafe LossFactor* ExtractLossFactor(bhp* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (LossFactor*)value;
  }

  internal static unsafe PointCollection* ExtractPointCollection(bib* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (PointCollection*)value;
  }

  internal static unsafe ModelPath* ExtractModelPath(bid* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (ModelPath*)value;
  }

  internal static unsafe Plane* ExtractPlane(bij* self)
  {
    long value = *(long*)self;
    *(long*)self = 0L;
    return (Plane*)value;
  }

  /// <summary>
  /// Reads the address in the slot and adds 16, viewing the result as a slot holding an alq
  /// pointer, so address 1000 gives 1016. Nothing at that offset is read.
  /// </summary>
  internal static unsafe std.alq** GetAlkSlot16(std.alk* self)
  {
    return (std.alq**)(*(long*)self + 16L);
  }

  internal static unsafe std.aka* ZeroAka(std.aka* self)
  {
    *(long*)self = 0L;
    return self;
  }

  /// <summary>
  /// Views aka as alw and runs kxs on it, returning self so calls can be chained; ReleaseAka does
  /// the same with kxt.
  /// </summary>
  internal static unsafe std.aka* ClearAka(std.aka* self)
  {
    kxs((std.alw*)self);
    return self;
  }

  internal static unsafe std.aka* ReleaseAka(std.aka* self)
  {
    kxt((std.alw*)self);
    return self;
  }

  /// <summary>
  /// Reads the first 8 bytes as an alq pointer without checking for null.
  /// </summary>
  internal static unsafe std.alq* GetAlwPointer(std.alw* self)
  {
    return (std.alq*)*(long*)self;
  }

  /// <summary>
  /// Gives the current element of a walk whose elements sit 16 bytes apart, matching AdvanceBng16.
  /// </summary>
  internal static unsafe FolderItemInfo* GetFolderItemInfo(std70.bng* self)
  {
    return (FolderItemInfo*)*(long*)self;
  }

  /// <summary>
  /// Steps forward 16 bytes, so 1000 becomes 1016. There is no bounds check; compare with
  /// IsNotEqualBng before reading.
  /// </summary>
  internal static unsafe std70.bng* AdvanceBng16(std70.bng* self)
  {
    *(long*)self = *(long*)self + 16L;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualBng(std70.bng* self, std70.bng* right)
  {
    return *(long*)self != *(long*)right;
  }

  /// <summary>
  /// Gives the current element of a walk with an 8-byte stride, matching AdvanceBnh8.
  /// </summary>
  internal static unsafe Spruce* GetPnFromBnh(std70.bnh* self)
  {
    return (Spruce*)*(long*)self;
  }

  internal static unsafe std70.bnh* AdvanceBnh8(std70.bnh* self)
  {
    *(long*)self = *(long*)self + 8L;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualBnh(std70.bnh* self, std70.bnh* right)
  {
    return *(long*)self != *(long*)right;
  }

  /// <summary>
  /// Gives the current element of a walk with a 4-byte stride, matching AdvanceBnk4.
  /// </summary>
  internal static unsafe PlanViewRangeError.Enum* GetPlanViewRangeError(std70.bnk* self)
  {
    return (PlanViewRangeError.Enum*)*(long*)self;
  }

  internal static unsafe std70.bnk* AdvanceBnk4(std70.bnk* self)
  {
    *(long*)self = *(long*)self + 4L;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualBnk(std70.bnk* self, std70.bnk* right)
  {
    return *(long*)self != *(long*)right;
  }

  /// <summary>
  /// Gives the current element of a walk with an 8-byte stride, matching AdvanceBnp8.
  /// </summary>
  internal static unsafe NativeNullCheckHandleGa* GetGaFromBnp(std70.bnp* self)
  {
    return (NativeNullCheckHandleGa*)*(long*)self;
  }

  internal static unsafe std70.bnp* AdvanceBnp8(std70.bnp* self)
  {
    *(long*)self = *(long*)self + 8L;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualBnp(std70.bnp* self, std70.bnp* right)
  {
    return *(long*)self != *(long*)right;
  }

  /// <summary>
  /// Reads the address held by a bni iterator, such as one filled by CopyBefValue, as a
  /// NativeCurveLoopHandle pointer.
  /// </summary>
  internal static unsafe NativeCurveLoopHandle* GetBctFromBni(std70.bni* self)
  {
    return (NativeCurveLoopHandle*)*(long*)self;
  }
}
