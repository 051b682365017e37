/*
 * Moves data and ownership across the boundary between the managed proxy types and native objects.
 * The release and destroy routines tear down a native object that is reached through a holder
 * whose first pointer-sized slot points at it, and the IsNullPointer tests read that same slot to
 * see whether anything is attached. The converters come in pairs: enumerations cross as raw 32-bit
 * integers and plain scalars are copied directly, while structured types are handed to a
 * ManagedToNative, NativeToManaged or *ToNative routine that receives the destination pointer
 * unchanged. None of these helpers keep state of their own, so the caller owns every pointer
 * passed in and must supply readable, correctly sized storage.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The cast reinterprets the typed handle's memory without any conversion, so the handle has to
    /// begin with the ProxyLink layout for DestroyProxyLink to find its fields. The eleven release
    /// methods after this one repeat the same cast-and-destroy step, each for its own handle type.
    /// </summary>
    internal static unsafe void ReleaseBakLink(NativeProxyHandleBak* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBalLink(NativeProxyHandleBal* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBamLink(NativeProxyHandleBam* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBanLink(NativeProxyHandleBan* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBaoLink(NativeProxyHandleBao* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBapLink(NativeProxyHandleBap* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBaqLink(NativeProxyHandleBaq* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBarLink(NativeProxyHandleBar* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBasLink(NativeProxyHandleBas* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBatLink(NativeProxyHandleBat* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBauLink(NativeProxyHandleBau* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    internal static unsafe void ReleaseBawLink(NativeProxyHandleBaw* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }

    /// <summary>
    /// Marshals the result as a single byte, so a native caller sees 1 or 0 rather than a four-byte
    /// BOOL. The same attribute sits on every IsNullPointer method below for the same reason.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsElementIdLessThan(NativeTreeLink* h, ElementId* left, ElementId* right)
    {
        // Orders ids by their first 32-bit integer, strictly. With left holding 5 and right
        // holding 12 it returns true; with both holding 7 it returns false. Equal ids therefore
        // never rank before each other, which is what a tree ordering needs to treat them as the
        // same key.
        return *(int*)left < *(int*)right;
    }

    /// <summary>
    /// Dereferences h and returns the curve-loop handle pointer stored in its first slot. h itself
    /// must point at readable memory, while a stored null comes back as null for the caller to
    /// test.
    /// </summary>
    internal static unsafe NativeCurveLoopHandle* ReadBefPointer(NativePointerRef* h)
    {
        return *(NativeCurveLoopHandle**)h;
    }

    internal static unsafe void ReleaseCurveLoopHandle(NativeCurveLoopHandle* h)
    {
        // The handle's first slot holds the CurveLoop pointer. A null there means nothing is
        // attached, so the whole release is skipped.
        CurveLoop* n = *(CurveLoop**)h;
        if (n != null)
        {
            // Clearing runs before freeing so that the loop's contents are torn down while its
            // memory is still valid. Only the loop is released here; the handle block that pointed
            // to it stays with the caller.
            ClearCurveLoop(n);
            FreeNativeMemory(n);
        }
    }

    /// <summary>
    /// Same single pointer read as ReadBefPointer, here returning the source handle stored at the
    /// start of the reference.
    /// </summary>
    internal static unsafe NativeSourceHandle* ReadSourcePointer(NativeSourceRef* h)
    {
        return *(NativeSourceHandle**)h;
    }

    internal static unsafe void ClearBuffer(ulong count, void* buffer) { }

    /// <summary>
    /// Destroy-with-flags pattern: the loop is always cleared, but its memory is released only when
    /// bit 0 of flags is set. For example, flags 1 or 3 clear and free, while flags 0 or 2 only
    /// clear, which suits a loop that lives inside other storage. h is returned in every case,
    /// including after the memory behind it has been freed.
    /// </summary>
    internal static unsafe void* DestroyCurveLoop(CurveLoop* h, uint flags)
    {
        ClearCurveLoop(h);
        if ((flags & 1u) != 0u)
            FreeNativeMemory(h);
        return h;
    }

    internal static unsafe void CopyQwordBuffer(void* toObj, void* fromObj, ulong count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool unusedFlag)
    {
        // count is measured in eight-byte elements, not bytes, so count 3 moves 24 bytes and count
        // 0 moves nothing. memmove is used because it copies correctly even when the source and
        // destination ranges overlap.
        memmove(toObj, fromObj, count * 8ul);
    }

    internal static unsafe void CopyQwordArray(void* toObj, void* fromObj, ulong count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool unusedFlag)
    {
        // Same eight-byte element copy as CopyQwordBuffer, with the byte length again computed as
        // count times eight.
        memmove(toObj, fromObj, count * 8ul);
    }

    internal static unsafe void* DestroyPickHandle(Spruce* h, uint flags)
    {
        // The Spruce holder's first slot points at the Pick. That pointer is read before anything
        // is released, because the holder may be deleted afterwards.
        Pick* n = *(Pick**)h;
        if (n != null)
        {
            // The Pick is cleared first and then returned through FreePickMemory, so its contents
            // are gone before its memory is.
            ClearPick(n);
            FreePickMemory(n);
        }
        // Bit 0 of flags decides whether the holder itself goes to delete as well. With flags 0,
        // only the Pick is released and the holder's own memory is kept.
        if ((flags & 1u) != 0u)
            delete(h);
        return h;
    }

    internal static unsafe void* DestroyLightGroupHandle(Prism* h, uint flags)
    {
        // Same two-stage teardown as DestroyPickHandle, but the light group behind the Prism
        // holder is released with DestroyLightGroup followed by delete, instead of a clear
        // followed by FreePickMemory.
        LightGroupProxy* n = *(LightGroupProxy**)h;
        if (n != null)
        {
            DestroyLightGroup(n);
            delete(n);
        }
        if ((flags & 1u) != 0u)
            delete(h);
        return h;
    }

    /// <summary>
    /// Performs exactly the first half of DestroyPickHandle: the attached Pick is cleared and freed
    /// if present, and the holder is never freed here.
    /// </summary>
    internal static unsafe void ReleasePickContents(Spruce* h)
    {
        Pick* n = *(Pick**)h;
        if (n != null)
        {
            ClearPick(n);
            FreePickMemory(n);
        }
    }

    /// <summary>
    /// Light-group counterpart of ReleasePickContents. It calls DestroyLightGroup and then delete
    /// on the proxy the holder points to, and leaves the Prism holder itself alone.
    /// </summary>
    internal static unsafe void ReleaseLightGroupContents(Prism* h)
    {
        LightGroupProxy* n = *(LightGroupProxy**)h;
        if (n != null)
        {
            DestroyLightGroup(n);
            delete(n);
        }
    }

    /// <summary>
    /// Scalar converters copy straight into storage the caller already provides, with no
    /// allocation; ToManagedDouble is the reverse copy.
    /// </summary>
    internal static unsafe void ToNativeDouble(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// A pointer-to-pointer target such as AdvancedLossFactor** lets the ManagedToNative routine
    /// store the address of a native object it supplies. Single-pointer targets such as double*,
    /// int*, XYZ*, ElementId*, AString* or uint* are instead filled in place inside caller storage.
    /// </summary>
    internal static unsafe void ToNativeAdvancedLossFactor(ref Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy managedObj, AdvancedLossFactor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeAdvancedLossFactor(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reverse of ToNativeDouble: the native value overwrites whatever the managed ref held.
    /// </summary>
    internal static unsafe void ToManagedDouble(double* nativeObj, ref double managedObj)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void ToNativeBasicLossFactor(ref Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy managedObj, BasicLossFactor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeBasicLossFactor(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedElementId(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        // An ElementId is read as its first 32-bit integer and rewrapped in a fresh proxy. The
        // proxy holds a copy of that number, so later changes to the native id do not reach it.
        int value = *(int*)nativeObj;
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(value);
    }

    internal static unsafe void ToManagedString(AString* nativeObj, ref string managedObj)
    {
        // The string constructor copies characters up to the terminating null, so the managed
        // string stays valid after the native AString is released.
        managedObj = new string(GetStringChars(nativeObj));
    }

    internal static unsafe void ToManagedSortingOrder(SortingOrder.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.SortingOrderProxy managedObj)
    {
        // Enum conversions cast the raw 32-bit value with no range check. A native value that has
        // no named member still becomes a proxy value holding that number, so the native and proxy
        // numberings must stay aligned member for member.
        managedObj = (Autodesk.Revit.Proxy.DB.SortingOrderProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeElementId(ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The managed-to-native direction for ids goes through ManagedToNativeElementId, which
        // fills the caller's ElementId storage in place. The native-to-managed direction unwraps
        // the id inline instead.
        ManagedToNativeElementId(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedBool(bool* nativeObj, ref bool managedObj)
    {
        // Reads one byte and treats any non-zero value as true, so a stored 1 or 2 both give true
        // and only 0 gives false.
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// Document proxies have two native forms. This one fills an ADocument pointer, while
    /// ToNativeControlledDocument fills a ControlledConstDocAccess pointer from the same proxy
    /// type; pick the one the native callee expects.
    /// </summary>
    internal static unsafe void ToNativeDocument(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeDocument(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Writes the proxy's numeric value as a 32-bit integer over the native enum storage, so a
    /// proxy value of 2 stores 2. Every ToNative enum converter below has this same shape, and the
    /// native enum must occupy four bytes for the write to fit.
    /// </summary>
    internal static unsafe void ToNativeCurveElementType(ref Autodesk.Revit.Proxy.DB.CurveElementTypeProxy managedObj, CurveElementType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// A C# bool takes one byte, so this writes a single byte and the native field must be one byte
    /// wide too.
    /// </summary>
    internal static unsafe void ToNativeBool(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ToManagedCurveElementType(CurveElementType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.CurveElementTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.CurveElementTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeCircleLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy managedObj, CircleLightShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeCircleLightShape(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerPn(Spruce* x, void* unused)
    {
        // Reads the first eight bytes of the holder as a 64-bit integer and reports true only when
        // they are all zero. For the Spruce holder this means no Pick is attached for
        // DestroyPickHandle or ReleasePickContents to release. The holder pointer itself must be
        // readable.
        return *(long*)x == 0L;
    }

    internal static unsafe void ToManagedMepSystemClassification(SystemClassification.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeMepSystemClassification(ref Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy managedObj, SystemClassification.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// The element converters pass the destination pointer straight through, so any lookup or
    /// allocation for the native side happens inside the ManagedToNative routine they call.
    /// </summary>
    internal static unsafe void ToNativeConnectorElement(ref Autodesk.Revit.Proxy.DB.ConnectorElementProxy managedObj, ConnectorElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeConnectorElement(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativePipeSystemType(ref Autodesk.Revit.Proxy.DB.Plumbing.PipeSystemTypeProxy managedObj, PipeSystemType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeReference(ref Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A reference proxy becomes a native Pick, the same native type that DestroyPickHandle and
        // ReleasePickContents tear down.
        ManagedToNativePick(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeEdge(ref Autodesk.Revit.Proxy.DB.EdgeProxy managedObj, GEdge** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeEdge(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeDuctSystemType(ref Autodesk.Revit.Proxy.DB.Mechanical.DuctSystemTypeProxy managedObj, DuctSystemType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeConnectorProfileType(ref Autodesk.Revit.Proxy.DB.ConnectorProfileTypeProxy managedObj, ConnectorProfileType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeElectricalSystemType(ref Autodesk.Revit.Proxy.DB.Electrical.ElectricalSystemTypeProxy managedObj, ElectricalSystemType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeCurveElement(ref Autodesk.Revit.Proxy.DB.CurveElementProxy managedObj, CurveElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeCurveElement(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedCurveProjectionType(CurveProjectionType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeCurveProjectionType(ref Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy managedObj, CurveProjectionType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeControlledDocument(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Same DocumentProxy input as ToNativeDocument, but the target here is a
        // ControlledConstDocAccess pointer.
        ManagedToNativeControlledConstDocAccess(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeReferencePoint(ref Autodesk.Revit.Proxy.DB.ReferencePointProxy managedObj, ReferencePoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeReferencePoint(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeCustomInitialColor(ref Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy managedObj, CustomInitialColor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeCustomInitialColor(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBca(NativeNullCheckHandleBca* x, void* unused)
    {
        // Same eight-byte zero test as IsNullPointerPn, applied to a different holder type.
        return *(long*)x == 0L;
    }

    internal static unsafe void ToNativeXyz(ref Autodesk.Revit.Proxy.DB.XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeXyz(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedRenderingSettings(GRenderSettings* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy managedObj)
    {
        // Structured native-to-managed conversions hand the managed ref to a NativeToManaged
        // routine, and that routine decides what proxy gets assigned.
        NativeToManagedRenderSettings(nativeObj, ref managedObj);
    }

    internal static unsafe void ToNativeRenderingSettings(ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy managedObj, GRenderSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeRenderSettings(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedViewOrientation3D(ViewOrientation3D* nativeObj, ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy managedObj)
    {
        NativeToManagedViewOrientation3D(nativeObj, ref managedObj);
    }

    internal static unsafe void ToNativeViewOrientation3D(ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy managedObj, ViewOrientation3D** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeViewOrientation3D(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeBoundingBoxXyz(ref Autodesk.Revit.Proxy.DB.BoundingBoxXYZProxy managedObj, BoundedSpace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A bounding-box proxy converts to a native BoundedSpace rather than to a type of matching
        // name.
        ManagedToNativeBoundedSpace(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeString(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The AString target is caller-owned storage, and ManagedToNativeString fills it in place.
        ManagedToNativeString(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeViewport(ref Autodesk.Revit.Proxy.DB.ViewportProxy managedObj, Viewport** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeViewport(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedPlanViewRange(PlanViewRange* nativeObj, ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy managedObj)
    {
        NativeToManagedPlanViewRange(nativeObj, ref managedObj);
    }

    internal static unsafe void ToNativePlanViewRange(ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy managedObj, PlanViewRange** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativePlanViewRange(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedUnderlayOrientation(UnderlayOrientation.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeUnderlayOrientation(ref Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy managedObj, UnderlayOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToManagedScheduleDefinition(ScheduleSchema* nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy managedObj)
    {
        // A null schedule schema yields a null proxy instead of an exception. Otherwise the proxy
        // wraps the same native pointer rather than a copy, so the proxy is only usable while that
        // native schema is.
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy(nativeObj, false);
    }

    /// <summary>
    /// Plain 32-bit copy into caller storage; ToManagedInt performs the reverse copy.
    /// </summary>
    internal static unsafe void ToNativeInt(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ToNativeViewScheduleExportOptions(ref Autodesk.Revit.Proxy.DB.ViewScheduleExportOptionsProxy managedObj, ViewScheduleExportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeViewScheduleExportOptions(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerGa(NativeNullCheckHandleGa* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBcr(Isthmus* x, void* unused)
    {
        // Each IsNullPointer variant performs the identical eight-byte zero test; only the holder
        // type in the signature differs.
        return *(long*)x == 0L;
    }

    internal static unsafe void ToNativeDatumEnds(ref Autodesk.Revit.Proxy.DB.DatumEndsProxy managedObj, DatumEnds.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeView(ref Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeView(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedDatumExtentType(DatumExtentType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.DatumExtentTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.DatumExtentTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeDatumExtentType(ref Autodesk.Revit.Proxy.DB.DatumExtentTypeProxy managedObj, DatumExtentType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeCurve(ref Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeCurve(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeLeader(ref Autodesk.Revit.Proxy.DB.LeaderProxy managedObj, Leader** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeLeader(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedDimensionStyleType(DimensionStyleType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.DimensionStyleTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.DimensionStyleTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToManagedAlternateUnits(AlternateUnits.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.AlternateUnitsProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.AlternateUnitsProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeAlternateUnits(ref Autodesk.Revit.Proxy.DB.AlternateUnitsProxy managedObj, AlternateUnits.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToManagedUnitType(UnitType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.UnitTypeProxy managedObj)
    {
        // Unit types use the same unchecked integer cast as the other native-to-managed enum
        // converters.
        managedObj = (Autodesk.Revit.Proxy.DB.UnitTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToManagedFormatOptions(FormatOptions* nativeObj, ref Autodesk.Revit.Proxy.DB.FormatOptionsProxy managedObj)
    {
        // Format options go through NativeToManagedFormatOptions, which writes into the managed
        // ref directly.
        NativeToManagedFormatOptions(nativeObj, ref managedObj);
    }

    internal static unsafe void ToNativeFormatOptions(ref Autodesk.Revit.Proxy.DB.FormatOptionsProxy managedObj, FormatOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeFormatOptions(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeElement(ref Autodesk.Revit.Proxy.DB.ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeElement(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeSolid(ref Autodesk.Revit.Proxy.DB.SolidProxy managedObj, GBRep** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeSolid(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerWi(Upland* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerQl(Gully* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    internal static unsafe void ToNativePlane(ref Autodesk.Revit.Proxy.DB.PlaneProxy managedObj, Plane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // From here on, several converters call routines named *ToNative, such as PlaneToNative
        // and TransformToNative, instead of ManagedToNative*. The argument order and the
        // pointer-to-pointer target are the same either way.
        PlaneToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeLine(ref Autodesk.Revit.Proxy.DB.LineProxy managedObj, GLine** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeLine(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeTransform(ref Autodesk.Revit.Proxy.DB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        TransformToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeCopyPasteOptions(ref Autodesk.Revit.Proxy.DB.CopyPasteOptionsProxy managedObj, CopyPasteOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ManagedToNativeCopyPasteOptions(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedFilledRegionBackground(FilledRegionBackground.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.FilledRegionBackgroundProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.FilledRegionBackgroundProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeFilledRegionBackground(ref Autodesk.Revit.Proxy.DB.FilledRegionBackgroundProxy managedObj, FilledRegionBackground.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToManagedInt(int* nativeObj, ref int managedObj)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void ToManagedColor(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj)
    {
        // The native colour is a single packed 32-bit value, and the proxy is built from that one
        // value.
        managedObj = new Autodesk.Revit.Proxy.DB.ColorProxy(*nativeObj);
    }

    internal static unsafe void ToNativeColor(ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The colour goes back as one 32-bit value, written into caller storage by ColorToNative.
        ColorToNative(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBct(NativeCurveLoopHandle* x, void* unused)
    {
        // Null test for the same handle type that ReadBefPointer returns and
        // ReleaseCurveLoopHandle releases. True means the handle holds no curve loop to clear or
        // free.
        return *(long*)x == 0L;
    }

    internal static unsafe void ToNativeCurveLoop(ref Autodesk.Revit.Proxy.DB.CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Curve loops are destroyed with ClearCurveLoop and FreeNativeMemory, as DestroyCurveLoop
        // and ReleaseCurveLoopHandle show; CurveLoopToNative supplies the CurveLoop pointer that
        // those routines later release.
        CurveLoopToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeGrid(ref Autodesk.Revit.Proxy.DB.GridProxy managedObj, Grid** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        GridToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeArc(ref Autodesk.Revit.Proxy.DB.ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ArcToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedOutline(Outline* nativeObj, ref Autodesk.Revit.Proxy.DB.OutlineProxy managedObj)
    {
        NativeToManagedOutline(nativeObj, ref managedObj);
    }

    internal static unsafe void ToNativeHemisphericalLightDistribution(ref Autodesk.Revit.Proxy.DB.Lighting.HemisphericalLightDistributionProxy managedObj, HemisphericalLightDistribution** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        HemisphericalLightDistributionToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedLinkElementId(HostOrLinkElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.LinkElementIdProxy managedObj)
    {
        // Reads a HostOrLinkElementId, a different native type from the plain ElementId that
        // ToManagedElementId reads inline.
        NativeToManagedLinkElementId(nativeObj, ref managedObj);
    }

    internal static unsafe void ToManagedTagOrientation(TagOrientation.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.TagOrientationProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.TagOrientationProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeTagOrientation(ref Autodesk.Revit.Proxy.DB.TagOrientationProxy managedObj, TagOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToManagedLeaderEndCondition(LeaderEndCondition.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LeaderEndConditionProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LeaderEndConditionProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeLeaderEndCondition(ref Autodesk.Revit.Proxy.DB.LeaderEndConditionProxy managedObj, LeaderEndCondition.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBcw(NativeNullCheckHandleBcw* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    /// <summary>
    /// Each initial-intensity kind has its own converter with its own native target type.
    /// ToNativeInitialIntensity near the end handles the general intensity proxy through
    /// InitialIntensityToNative.
    /// </summary>
    internal static unsafe void ToNativeInitialFluxIntensity(ref Autodesk.Revit.Proxy.DB.Lighting.InitialFluxIntensityProxy managedObj, InitialFluxIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialFluxIntensityToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeInitialIlluminanceIntensity(ref Autodesk.Revit.Proxy.DB.Lighting.InitialIlluminanceIntensityProxy managedObj, InitialIlluminanceIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialIlluminanceIntensityToNative(managedObj, nativeObj, convParam);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBcx(Beacon* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    internal static unsafe void ToNativeInitialLuminousIntensity(ref Autodesk.Revit.Proxy.DB.Lighting.InitialLuminousIntensityProxy managedObj, InitialLuminousIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialLuminousIntensityToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeInitialWattageIntensity(ref Autodesk.Revit.Proxy.DB.Lighting.InitialWattageIntensityProxy managedObj, InitialWattageIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialWattageIntensityToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToManagedLeaderShape(LeaderShape.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LeaderShapeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LeaderShapeProxy)(*(int*)nativeObj);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBcy(Meadow* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBcz(Nimbus* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBda(Summit* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    internal static unsafe void ToManagedLightShapeStyle(LightShapeStyle.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightShapeStyleProxy managedObj)
    {
        // Lighting enums cross with the same unchecked 32-bit cast as the other enum converters.
        managedObj = (Autodesk.Revit.Proxy.DB.Lighting.LightShapeStyleProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeLightShapeStyle(ref Autodesk.Revit.Proxy.DB.Lighting.LightShapeStyleProxy managedObj, LightShapeStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToManagedLightDistributionStyle(LightDistributionStyle.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightDistributionStyleProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.Lighting.LightDistributionStyleProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeLightDistributionStyle(ref Autodesk.Revit.Proxy.DB.Lighting.LightDistributionStyleProxy managedObj, LightDistributionStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBdb(Orchard* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBdc(Prism* x, void* unused)
    {
        // Tests the Prism holder that DestroyLightGroupHandle and ReleaseLightGroupContents read.
        // True means no light group is attached to release.
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBde(Ridge* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullPointerBdf(Valley* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    internal static unsafe void ToManagedLightDimmingColor(LightDimmingColor.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightDimmingColorProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.Lighting.LightDimmingColorProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ToNativeLightDimmingColor(ref Autodesk.Revit.Proxy.DB.Lighting.LightDimmingColorProxy managedObj, LightDimmingColor.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ToNativeLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.LightShapeProxy managedObj, LightShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The general converters for light shape, distribution, initial colour, initial intensity
        // and loss factor sit alongside the specific ones such as ToNativeCircleLightShape or
        // ToNativeAdvancedLossFactor. Each forwards to its own routine, chosen by the static proxy
        // type of the argument.
        LightShapeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeLightDistribution(ref Autodesk.Revit.Proxy.DB.Lighting.LightDistributionProxy managedObj, LightDistribution** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        LightDistributionToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeInitialColor(ref Autodesk.Revit.Proxy.DB.Lighting.InitialColorProxy managedObj, InitialColor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialColorToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeInitialIntensity(ref Autodesk.Revit.Proxy.DB.Lighting.InitialIntensityProxy managedObj, InitialIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        InitialIntensityToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeLossFactor(ref Autodesk.Revit.Proxy.DB.Lighting.LossFactorProxy managedObj, LossFactor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        LossFactorToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ToNativeLineLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.LineLightShapeProxy managedObj, LineLightShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Line light shapes convert through LineLightShapeToNative, which sets the LineLightShape
        // pointer that the caller passes in.
        LineLightShapeToNative(managedObj, nativeObj, convParam);
    }
}
