/*
 * Moves data across the boundary between the managed proxy layer and native objects, one type and
 * one direction per method. Enumerations cross by a plain numeric cast. Value types such as
 * element ids, schedule field ids, points and strings are read in place or written into storage
 * the caller supplies. Reference classes go through a dedicated helper that either fills a native
 * pointer slot or builds or replaces a proxy. Every ToNative method passes its
 * ManagedProxyToNativeParameter on unchanged, and no method here keeps state between calls. The
 * remaining methods are thin helpers for a native tree whose iterators hold a single 64-bit node
 * address, whose node memory comes from AllocateNativeArray and goes back through FreeNative, and
 * whose keys are ordered by unsigned address comparison.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.DB;

internal partial class Module1
{
    /// <summary>
    /// Reference-class targets arrive as a pointer to a native pointer, so the helper can store the
    /// address of the native object it produces or finds. This wrapper only forwards the proxy,
    /// that slot and __param, and adds no checks of its own.
    /// </summary>
    internal unsafe static void ToNativeMultiReferenceAnnotationType(ref Autodesk.Revit.Proxy.DB.MultiReferenceAnnotationTypeProxy __managedValue, MultiReferenceAnnotationType** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MultiReferenceAnnotationTypeToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Enumerations cross by reinterpreting the numeric value, so a proxy member numbered 2 becomes
    /// the native member numbered 2. No range check is made, so a number with no matching native
    /// member passes through unchanged, as the C# cast allows.
    /// </summary>
    internal unsafe static void ToNativeDimensionStyleType(ref Autodesk.Revit.Proxy.DB.DimensionStyleTypeProxy __managedValue, DimensionStyleType.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (DimensionStyleType.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Follows the reference-class pattern: the options proxy goes to
    /// MultiReferenceAnnotationOptionsToNative, which fills the native pointer slot.
    /// </summary>
    internal unsafe static void ToNativeMultiReferenceAnnotationOptions(ref Autodesk.Revit.Proxy.DB.MultiReferenceAnnotationOptionsProxy __managedValue, MultiReferenceAnnotationOptions** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MultiReferenceAnnotationOptionsToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativePhotometricWebLightDistribution(ref Autodesk.Revit.Proxy.DB.Lighting.PhotometricWebLightDistributionProxy __managedValue, PhotometricWebLightDistribution** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        PhotometricWebLightDistributionToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Uses the same numeric cast as the other enumeration writers. The result goes into storage
    /// the caller supplies, so __nativeValue must point at a writable PlanViewPlane.Enum.
    /// </summary>
    internal unsafe static void ToNativePlanViewPlane(ref Autodesk.Revit.Proxy.DB.PlanViewPlaneProxy __managedValue, PlanViewPlane.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (PlanViewPlane.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Reads the first 8 bytes behind __left as a 64-bit integer and compares it with zero, so only
    /// an all-zero stored value counts as null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNullNativeLongHandle(Delta* __left, void* __right)
    {
        return (*(long*)__left == 0L);
    }
    /// <summary>
    /// Reads in the opposite direction to the enumeration writers: it dereferences the native slot
    /// once and casts the number into the proxy enumeration, overwriting whatever __managedValue
    /// held. __nativeValue is read without a check, so it must not be null.
    /// </summary>
    internal unsafe static void FromNativeSelectionFilterAction(SelectionFilterAction.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.SelectionFilterActionProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.SelectionFilterActionProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeSelectionFilterAction(ref Autodesk.Revit.Proxy.DB.SelectionFilterActionProxy __managedValue, SelectionFilterAction.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (SelectionFilterAction.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Forwards to PointCloudFilterToNative. Like the other reference-class writers, the result is
    /// a native pointer written into the slot, not a value copied into caller storage.
    /// </summary>
    internal unsafe static void ToNativePointCloudFilter(ref Autodesk.Revit.Proxy.DB.PointClouds.PointCloudFilterProxy __managedValue, PointCloudFilter** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        PointCloudFilterToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Applies the same test as IsNullNativeLongHandle to a different handle type. The first 8
    /// bytes of __left are compared with zero: a stored 0 reports null, and any other value reports
    /// not null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNullNativeLongToken(Willow* __left, void* __right)
    {
        return (*(long*)__left == 0L);
    }
    /// <summary>
    /// Casts the native point cloud color encoding into the proxy enumeration. The numeric value is
    /// kept, so a native value of 1 arrives as the proxy member numbered 1.
    /// </summary>
    internal unsafe static void FromNativePointCloudColorEncoding(PointCloudColorEncoding.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.PointClouds.PointCloudColorEncodingProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.PointClouds.PointCloudColorEncodingProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void FromNativePointCloudFoundStatus(PointCloudFoundStatus.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.PointCloudFoundStatusProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.PointCloudFoundStatusProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Forwards the point light shape proxy and __param to PointLightShapeToNative, which fills the
    /// native pointer slot.
    /// </summary>
    internal unsafe static void ToNativePointLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.PointLightShapeProxy __managedValue, PointLightShape** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        PointLightShapeToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// The two point-on-curve enumerations have writers here and matching readers just below.
    /// Because both directions are plain casts, a value written here and read back with
    /// FromNativePointOnCurveMeasurementType keeps the same number.
    /// </summary>
    internal unsafe static void ToNativePointOnCurveMeasurementType(ref Autodesk.Revit.Proxy.DB.PointOnCurveMeasurementTypeProxy __managedValue, PointOnCurveMeasurementType.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (PointOnCurveMeasurementType.Enum)__managedValue;
        return;
    }
    internal unsafe static void ToNativePointOnCurveMeasureFrom(ref Autodesk.Revit.Proxy.DB.PointOnCurveMeasureFromProxy __managedValue, PointOnCurveMeasureFrom.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (PointOnCurveMeasureFrom.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativePointOnCurveMeasurementType(PointOnCurveMeasurementType.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.PointOnCurveMeasurementTypeProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.PointOnCurveMeasurementTypeProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void FromNativePointOnCurveMeasureFrom(PointOnCurveMeasureFrom.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.PointOnCurveMeasureFromProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.PointOnCurveMeasureFromProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Color presets travel as an enumeration by value. PresetInitialColor, just below, is a
    /// reference class that instead goes through a helper and a pointer slot.
    /// </summary>
    internal unsafe static void ToNativeColorPreset(ref Autodesk.Revit.Proxy.DB.Lighting.ColorPresetProxy __managedValue, ColorPreset.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ColorPreset.Enum)__managedValue;
        return;
    }
    internal unsafe static void ToNativePresetInitialColor(ref Autodesk.Revit.Proxy.DB.Lighting.PresetInitialColorProxy __managedValue, PresetInitialColor** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        PresetInitialColorToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeColorPreset(ColorPreset.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.Lighting.ColorPresetProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.Lighting.ColorPresetProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeRectangleLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.RectangleLightShapeProxy __managedValue, RectangleLightShape** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        RectangleLightShapeToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Schedule field types round-trip unchanged through this writer and the reader that follows,
    /// because both cast the same underlying number.
    /// </summary>
    internal unsafe static void ToNativeScheduleFieldType(ref Autodesk.Revit.Proxy.DB.ScheduleFieldTypeProxy __managedValue, ScheduleFieldType.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ScheduleFieldType.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativeScheduleFieldType(ScheduleFieldType.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleFieldTypeProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ScheduleFieldTypeProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Treats ScheduleFieldId as holding its integer at offset 0. The first 4 bytes are read as an
    /// int and used to build a new proxy, so native storage holding 7 yields a proxy constructed
    /// with 7. The proxy receives only that integer, not the native address.
    /// </summary>
    internal unsafe static void FromNativeScheduleFieldId(ScheduleFieldId* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy __managedValue)
    {
        int __id = *((int*)__nativeValue);
        __managedValue = new Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy(__id);
        return;
    }
    /// <summary>
    /// Unlike the reference classes, a schedule field id is written through a single pointer into
    /// storage the caller already owns, and ScheduleFieldIdToNative fills it in place.
    /// </summary>
    internal unsafe static void ToNativeScheduleFieldId(ref Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy __managedValue, ScheduleFieldId* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        ScheduleFieldIdToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeScheduleHorizontalAlignment(ScheduleHorizontalAlignment.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleHorizontalAlignmentProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ScheduleHorizontalAlignmentProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeScheduleHorizontalAlignment(ref Autodesk.Revit.Proxy.DB.ScheduleHorizontalAlignmentProxy __managedValue, ScheduleHorizontalAlignment.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ScheduleHorizontalAlignment.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativeScheduleHeadingOrientation(ScheduleHeadingOrientation.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleHeadingOrientationProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ScheduleHeadingOrientationProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeScheduleHeadingOrientation(ref Autodesk.Revit.Proxy.DB.ScheduleHeadingOrientationProxy __managedValue, ScheduleHeadingOrientation.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ScheduleHeadingOrientation.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Reads through TableCellStyleFromNative, which gets the proxy by reference so it can replace
    /// it. The write direction below uses a separate marshalling helper and a pointer slot.
    /// </summary>
    internal unsafe static void FromNativeTableCellStyle(TableCellStyle* __nativeValue, ref Autodesk.Revit.Proxy.DB.TableCellStyleProxy __managedValue)
    {
        TableCellStyleFromNative(__nativeValue, ref __managedValue);
        return;
    }
    internal unsafe static void ToNativeTableCellStyle(ref Autodesk.Revit.Proxy.DB.TableCellStyleProxy __managedValue, TableCellStyle** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MarshalTableCellStyleToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Passes the proxy by reference to SchedulableFieldFromNative, so that helper decides which
    /// proxy, if any, the caller ends up with.
    /// </summary>
    internal unsafe static void FromNativeSchedulableField(SchedulableField* __nativeValue, ref Autodesk.Revit.Proxy.DB.SchedulableFieldProxy __managedValue)
    {
        SchedulableFieldFromNative(__nativeValue, ref __managedValue);
        return;
    }
    internal unsafe static void ToNativeScheduleFilterType(ref Autodesk.Revit.Proxy.DB.ScheduleFilterTypeProxy __managedValue, ScheduleFilterType.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ScheduleFilterType.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativeScheduleFilterType(ScheduleFilterType.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleFilterTypeProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ScheduleFilterTypeProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Viewport rotation crosses in both directions by numeric cast, so a native rotation numbered
    /// 1 becomes the proxy member numbered 1 and maps back to the same number.
    /// </summary>
    internal unsafe static void FromNativeViewportRotation(ViewportRotation.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ViewportRotationProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ViewportRotationProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeViewportRotation(ref Autodesk.Revit.Proxy.DB.ViewportRotationProxy __managedValue, ViewportRotation.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ViewportRotation.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Schedulable fields are written through MarshalSchedulableFieldToNative into a pointer slot,
    /// which pairs with the by-reference reader above.
    /// </summary>
    internal unsafe static void ToNativeSchedulableField(ref Autodesk.Revit.Proxy.DB.SchedulableFieldProxy __managedValue, SchedulableField** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MarshalSchedulableFieldToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Maps a null native field to a null proxy rather than to a proxy around a null address, so
    /// callers see null directly.
    /// </summary>
    internal unsafe static void FromNativeScheduleField(ScheduleField* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleFieldProxy __managedValue)
    {
        if (__nativeValue == null)
        {
            __managedValue = null;
        }
        else
        {
            // Otherwise, the new proxy is given the native address itself, with false as its
            // second constructor argument.
            __managedValue = new Autodesk.Revit.Proxy.DB.ScheduleFieldProxy(__nativeValue, false);
        }
        return;
    }
    /// <summary>
    /// Sort and group fields follow the reference-class pattern. Writing goes through a marshalling
    /// helper into a pointer slot, and reading goes through a helper that may replace the proxy.
    /// </summary>
    internal unsafe static void ToNativeScheduleSortGroupField(ref Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy __managedValue, ScheduleSortGroupField** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MarshalScheduleSortGroupFieldToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeScheduleSortGroupField(ScheduleSortGroupField* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy __managedValue)
    {
        ScheduleSortGroupFieldFromNative(__nativeValue, ref __managedValue);
        return;
    }
    /// <summary>
    /// Schedule filters use the same pair of helpers as sort and group fields: a marshalling writer
    /// and a by-reference reader.
    /// </summary>
    internal unsafe static void ToNativeScheduleFilter(ref Autodesk.Revit.Proxy.DB.ScheduleFilterProxy __managedValue, ScheduleFilter** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        MarshalScheduleFilterToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeScheduleFilter(ScheduleFilter* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleFilterProxy __managedValue)
    {
        ScheduleFilterFromNative(__nativeValue, ref __managedValue);
        return;
    }
    /// <summary>
    /// The sort order round-trips through this cast and the matching reader below without changing
    /// its number.
    /// </summary>
    internal unsafe static void ToNativeScheduleSortOrder(ref Autodesk.Revit.Proxy.DB.ScheduleSortOrderProxy __managedValue, ScheduleSortOrder.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ScheduleSortOrder.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativeScheduleSortOrder(ScheduleSortOrder.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleSortOrderProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ScheduleSortOrderProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Light distributions are reference classes, each forwarded to its own ToNative helper with
    /// the caller's pointer slot.
    /// </summary>
    internal unsafe static void ToNativeSphericalLightDistribution(ref Autodesk.Revit.Proxy.DB.Lighting.SphericalLightDistributionProxy __managedValue, SphericalLightDistribution** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        SphericalLightDistributionToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeSpotLightDistribution(ref Autodesk.Revit.Proxy.DB.Lighting.SpotLightDistributionProxy __managedValue, SpotLightDistribution** __nativeValue, ManagedProxyToNativeParameter __param)
    {
        SpotLightDistributionToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Both export enumerations, text qualifier and column headers, cross by plain casts in both
    /// directions.
    /// </summary>
    internal unsafe static void FromNativeExportTextQualifier(ExportTextQualifier.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ExportTextQualifierProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ExportTextQualifierProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeExportTextQualifier(ref Autodesk.Revit.Proxy.DB.ExportTextQualifierProxy __managedValue, ExportTextQualifier.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ExportTextQualifier.Enum)__managedValue;
        return;
    }
    internal unsafe static void FromNativeExportColumnHeaders(ExportColumnHeaders.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.ExportColumnHeadersProxy __managedValue)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.ExportColumnHeadersProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeExportColumnHeaders(ref Autodesk.Revit.Proxy.DB.ExportColumnHeadersProxy __managedValue, ExportColumnHeaders.Enum* __nativeValue, ManagedProxyToNativeParameter __param)
    {
        *__nativeValue = (ExportColumnHeaders.Enum)__managedValue;
        return;
    }
    internal unsafe static void AllocateNativeBlock(InteropStructs.NodeAllocator* _Al, std.NativeNodePointer* _Ptr)
    {
        std.NativeNodePointer* __addr = (std.NativeNodePointer*)@new(24ul, (void*)_Ptr);
        bool __constructed = false;
        try
        {
            // A null address leaves nothing to construct or release. Setting the flag before
            // returning keeps the finally block from calling delete on null.
            if (__addr == null)
            {
                __constructed = true;
                return;
            }
            // If ConstructNativeNode throws, the flag stays false. The finally block then hands
            // the address back to delete with the same _Ptr used for allocation, so no half-built
            // block is left behind.
            ConstructNativeNode(__addr);
            __constructed = true;
        }
        finally
        {
            // Runs on every exit. The delete call is reached only on the exceptional path, because
            // every normal path sets the flag before leaving the try block.
            if (!__constructed)
            {
                delete((void*)__addr, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// The body is empty, so calling this releases nothing and changes no state in the tree header.
    /// </summary>
    internal unsafe static void DisposeNilNative(std.NativeTreeHeader* __self, std._Nil __nil)
    {
    }
    /// <summary>
    /// Returns _Val itself, so the caller gets back the same element id address it passed in, not a
    /// copy.
    /// </summary>
    internal unsafe static ElementId* ReturnElementIdPointer(std.NativeTreeHeader* __self, ElementId* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Treats the iterator as a sentinel for ResetNativeSentinel and then returns the same pointer,
    /// so calls can be chained. The reset acts on the memory at the iterator's own address.
    /// </summary>
    internal unsafe static std.NativeTreeIterator* ResetNativeMarker(std.NativeTreeIterator* __self)
    {
        ResetNativeSentinel((std.NativeTreeSentinel*)__self);
        return __self;
    }
    /// <summary>
    /// Returns _Val untouched.
    /// </summary>
    internal unsafe static ElementId* IdentityElementId2(ElementId* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Reads the first 8 bytes of the holder as a 64-bit integer and returns that as a node
    /// address. For example, a holder storing 0x1000 yields a node pointer of 0x1000.
    /// </summary>
    internal unsafe static std.NativeMapNode* ReadNativeLongPointer(InteropStructs.NodePointerHolder* __self)
    {
        return (std.NativeMapNode*)(*(long*)__self);
    }
    /// <summary>
    /// Tests the same 8-byte slot that ReadNativeLongPointer reads: a stored 0 gives false, and any
    /// other value gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNonNullNativePointer(InteropStructs.NodePointerHolder* __self)
    {
        return (*(long*)__self != 0L);
    }
    /// <summary>
    /// Returns the holder's own address reinterpreted, so writing through the result changes the
    /// node pointer stored in the holder.
    /// </summary>
    internal unsafe static std.NativeMapNode** CastNativePointerToPointerPointer(InteropStructs.NodePointerHolder* __self)
    {
        return (std.NativeMapNode**)__self;
    }
    /// <summary>
    /// Reinterprets the holder's address as an allocator; no memory is read or changed.
    /// </summary>
    internal unsafe static InteropStructs.NodeBlockAllocator* CastNativeAllocatorPointer(InteropStructs.NodePointerHolder* __self)
    {
        return (InteropStructs.NodeBlockAllocator*)__self;
    }
    /// <summary>
    /// Copies the first 8 bytes of the tree object into the iterator, so the iterator ends up
    /// holding whatever node address the tree stores first. It returns __result so calls can be
    /// chained.
    /// </summary>
    internal unsafe static std.NativeMapIterator* CopyNativeIteratorValue(std.NativeMapTree* __self, std.NativeMapIterator* __result)
    {
        *(long*)__result = *(long*)__self;
        return __result;
    }
    /// <summary>
    /// Looks up _Keyval with FindNativeKey and stores the returned node address, unchanged, as the
    /// iterator's only field.
    /// </summary>
    internal unsafe static std.NativeMapIterator* AssignNativeIteratorFromKey(std.NativeMapTree* __self, std.NativeMapIterator* __result, ARuntimeClass** _Keyval)
    {
        *(long*)__result = (long)FindNativeKey(__self, _Keyval);
        return __result;
    }
    /// <summary>
    /// Orders keys by the addresses they hold, compared as unsigned 64-bit numbers. The unsigned
    /// cast matters for high addresses. 0x8000000000000000 is negative as a signed long and would
    /// sort before 1, but as a ulong it sorts after. Equal addresses give false in both directions,
    /// as a strict less-than comparison requires.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessNativeKey(std.NativeKeyComparer* __self, ARuntimeClass** _Left, ARuntimeClass** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    /// <summary>
    /// Returns __result unchanged, so the caller gets back the comparer pointer it supplied.
    /// </summary>
    internal unsafe static std.NativeKeyComparer* ReturnNativeComparerRef(std.NativeComparerHolder* __self, std.NativeKeyComparer* __result)
    {
        return __result;
    }
    /// <summary>
    /// Passes _Count, 24 and a null hint to AllocateNativeArray and reinterprets the returned block
    /// as map nodes.
    /// </summary>
    internal unsafe static std.NativeMapNode* AllocateNativeNodes(InteropStructs.NodeBlockAllocator* _Al, uint _Count)
    {
        return (std.NativeMapNode*)AllocateNativeArray(_Count, 24ul, null);
    }
    /// <summary>
    /// Releases the block with FreeNative. This pairs with AllocateNativeNodes and
    /// AllocateNativeNodesWithHint, whose blocks come from AllocateNativeArray.
    /// </summary>
    internal unsafe static void DeallocateNativeNodes(InteropStructs.NodeBlockAllocator* _Al, std.NativeMapNode* _Ptr, uint _Count)
    {
        FreeNative((void*)_Ptr);
    }
    /// <summary>
    /// An iterator is a single node address, and the stored value begins 32 bytes past that
    /// address. For a node at 0x2000, the value address is 0x2020. NativeIteratorValueAddress and
    /// NativeConstIteratorValueAddress repeat this arithmetic, so any change to the node layout
    /// must update all three.
    /// </summary>
    internal unsafe static std.NativeMapValue* NativeNodeValueAddress(std.NativeMapIterator* __self)
    {
        return (std.NativeMapValue*)(*(long*)__self + 32L);
    }
    /// <summary>
    /// Two const iterators are equal when they hold the same node address; the nodes' contents are
    /// never compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNativeIteratorEqual(std.NativeMapConstIterator* __self, std.NativeMapConstIterator* _Right)
    {
        return (*(long*)__self == *(long*)_Right);
    }
    /// <summary>
    /// Performs the same reinterpretation as CastNativePointerToPointerPointer: the holder's
    /// address becomes the address of its stored node pointer.
    /// </summary>
    internal unsafe static std.NativeMapNode** CastNativeToPointerPointer(InteropStructs.NodePointerHolder* __self)
    {
        return (std.NativeMapNode**)__self;
    }
    internal unsafe static std.NativeMapValue* IdentityNativeValuePointer(std.NativeMapValue* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Makes the same request as AllocateNativeNodes, except that the caller's hint is passed on
    /// instead of null.
    /// </summary>
    internal unsafe static std.NativeMapNode* AllocateNativeNodesWithHint(InteropStructs.NodeBlockAllocator* __self, uint nObjects, void* hint)
    {
        return (std.NativeMapNode*)AllocateNativeArray(nObjects, 24ul, hint);
    }
    /// <summary>
    /// Frees p with FreeNative, the same release path that DeallocateNativeNodes uses.
    /// </summary>
    internal unsafe static void DeallocateNativeBlock(InteropStructs.NodeBlockAllocator* __self, void* p, uint __count)
    {
        FreeNative(p);
    }
    /// <summary>
    /// Initialising an iterator means storing _Pnode's address in its first 8 bytes. That address
    /// is the only state the iterator keeps, and __self is returned for chaining.
    /// </summary>
    internal unsafe static std.NativeMapIterator* InitNativeIteratorNode(std.NativeMapIterator* __self, std.NativeMapLink* _Pnode, std.NativeMapOwner* _Plist)
    {
        *(long*)__self = (long)_Pnode;
        return __self;
    }
    /// <summary>
    /// Uses the same arithmetic as NativeNodeValueAddress: the stored node address plus 32 bytes.
    /// </summary>
    internal unsafe static std.NativeMapValue* NativeIteratorValueAddress(std.NativeMapIterator* __self)
    {
        return (std.NativeMapValue*)(*(long*)__self + 32L);
    }
    /// <summary>
    /// Reads the node address stored at the start of the tree and adds 8 bytes, giving the address
    /// of a link field in that node. A stored 0x3000 yields 0x3008. The stored address is read
    /// without a check, so it must be valid when this is called.
    /// </summary>
    internal unsafe static std.NativeMapLink** NativeHeadLinkAddress(std.NativeMapTree* __self)
    {
        return (std.NativeMapLink**)(*(long*)__self + 8L);
    }
    /// <summary>
    /// Treats the start of _Pnode as a link pointer, so reading or writing through the result
    /// touches the node's first field.
    /// </summary>
    internal unsafe static std.NativeMapLink** CastNativeNodeLinkPointer(std.NativeMapLink* _Pnode)
    {
        return (std.NativeMapLink**)_Pnode;
    }
    /// <summary>
    /// The const counterpart of InitNativeIteratorNode: only _Pnode's address is stored.
    /// </summary>
    internal unsafe static std.NativeMapConstIterator* InitNativeConstIteratorNode(std.NativeMapConstIterator* __self, std.NativeMapLink* _Pnode, std.NativeMapOwner* _Plist)
    {
        *(long*)__self = (long)_Pnode;
        return __self;
    }
    /// <summary>
    /// Computes the same value address as the non-const version: the stored node address plus 32
    /// bytes.
    /// </summary>
    internal unsafe static std.NativeMapValue* NativeConstIteratorValueAddress(std.NativeMapConstIterator* __self)
    {
        return (std.NativeMapValue*)(*(long*)__self + 32L);
    }
    /// <summary>
    /// Assumes the key starts at the value's first byte and returns the value pointer
    /// reinterpreted, so reading through the result yields the key pointer.
    /// </summary>
    internal unsafe static ARuntimeClass** CastNativeValueToKeyPointer(std.NativeMapTree* __self, std.NativeMapValue* _Val)
    {
        return (ARuntimeClass**)_Val;
    }
    /// <summary>
    /// Initialises a range the same way as an iterator, by storing _Pnode's address as its first 8
    /// bytes.
    /// </summary>
    internal unsafe static std.NativeMapRange* InitNativeRangeNode(std.NativeMapRange* __self, std.NativeMapLink* _Pnode, std.NativeMapOwner* _Plist)
    {
        *(long*)__self = (long)_Pnode;
        return __self;
    }
    /// <summary>
    /// Doubles cross by plain assignment, with no conversion or rounding.
    /// </summary>
    internal unsafe static void ToNativeDouble(ref double __managedValue, double* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_implicit __tag)
    {
        *__nativeValue = __managedValue;
        return;
    }
    /// <summary>
    /// Loss factors, both advanced and basic, are reference classes, each forwarded to its own
    /// helper with the caller's pointer slot.
    /// </summary>
    internal unsafe static void ToNativeAdvancedLossFactor(ref Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy __managedValue, AdvancedLossFactor** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        AdvancedLossFactorToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Copies the native double into the managed variable unchanged.
    /// </summary>
    internal unsafe static void FromNativeDouble(double* __nativeValue, ref double __managedValue, _api_proxytype_tag_implicit __tag)
    {
        __managedValue = *__nativeValue;
        return;
    }
    internal unsafe static void ToNativeBasicLossFactor(ref Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy __managedValue, BasicLossFactor** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        BasicLossFactorToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Reads the int at offset 0 of the native id. For example, a stored 311 gives a proxy
    /// constructed with 311.
    /// </summary>
    internal unsafe static void FromNativeElementId(ElementId* __nativeValue, ref Autodesk.Revit.Proxy.DB.ElementIdProxy __managedValue, _api_proxytype_tag_elementid __tag)
    {
        int __id = *((int*)__nativeValue);
        __managedValue = new Autodesk.Revit.Proxy.DB.ElementIdProxy(__id);
        return;
    }
    internal unsafe static void FromNativeAString(AString* __nativeValue, ref string __managedValue, _api_proxytype_tag_astring __tag)
    {
        // The string constructor copies the characters, so later changes to the native AString do
        // not reach the managed string.
        __managedValue = new string(GetAStringChars(__nativeValue));
        return;
    }
    internal unsafe static void FromNativeSortingOrder(SortingOrder.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.SortingOrderProxy __managedValue, _api_proxytype_tag_enum __tag)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.SortingOrderProxy)(*__nativeValue);
        return;
    }
    /// <summary>
    /// Takes the proxy by value rather than by reference and writes through a single pointer into
    /// storage the caller owns. ElementIdToNative fills it in place.
    /// </summary>
    internal unsafe static void ToNativeElementId(Autodesk.Revit.Proxy.DB.ElementIdProxy __managedValue, ElementId* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_elementid __tag)
    {
        ElementIdToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeBool(bool* __nativeValue, ref bool __managedValue, _api_proxytype_tag_implicit __tag)
    {
        // Reads the native bool as one byte and treats any nonzero byte as true. A stored byte of
        // 2 therefore still becomes true.
        __managedValue = *(byte*)__nativeValue != 0;
        return;
    }
    /// <summary>
    /// Maps a document proxy to a native ADocument. ToNativeControlledDocAccess maps the same proxy
    /// type to a controlled access object instead.
    /// </summary>
    internal unsafe static void ToNativeDocument(ref Autodesk.Revit.Proxy.DB.DocumentProxy __managedValue, ADocument** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeDocument(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeCurveElementType(ref Autodesk.Revit.Proxy.DB.CurveElementTypeProxy __managedValue, CurveElementType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (CurveElementType.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Writes the managed bool directly into the native slot.
    /// </summary>
    internal unsafe static void ToNativeBool(ref bool __managedValue, bool* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_implicit __tag)
    {
        *__nativeValue = __managedValue;
        return;
    }
    internal unsafe static void FromNativeCurveElementType(CurveElementType.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.CurveElementTypeProxy __managedValue, _api_proxytype_tag_enum __tag)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.CurveElementTypeProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeCircleLightShape(ref Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy __managedValue, CircleLightShape** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        CircleLightShapeToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// The managed and native enumerations have different names but share numbering, so the cast
    /// keeps the value as is.
    /// </summary>
    internal unsafe static void FromNativeSystemClassification(SystemClassification.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy __managedValue, _api_proxytype_tag_enum __tag)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeSystemClassification(ref Autodesk.Revit.Proxy.DB.MEPSystemClassificationProxy __managedValue, SystemClassification.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (SystemClassification.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Forwards connector elements to ManagedToNativeConnectorElement, which fills the native
    /// pointer slot.
    /// </summary>
    internal unsafe static void ToNativeConnectorElement(ref Autodesk.Revit.Proxy.DB.ConnectorElementProxy __managedValue, ConnectorElem** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeConnectorElement(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativePipeSystemType(ref Autodesk.Revit.Proxy.DB.Plumbing.PipeSystemTypeProxy __managedValue, PipeSystemType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (PipeSystemType.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// A reference proxy maps to a native Pick through ManagedToNativePick.
    /// </summary>
    internal unsafe static void ToNativeReference(ref Autodesk.Revit.Proxy.DB.ReferenceProxy __managedValue, Pick** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativePick(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// An edge proxy maps to a native GEdge through ManagedToNativeEdge.
    /// </summary>
    internal unsafe static void ToNativeEdge(ref Autodesk.Revit.Proxy.DB.EdgeProxy __managedValue, GEdge** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeEdge(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Duct, connector profile and electrical system types all cross by the same numeric cast used
    /// for pipe system types.
    /// </summary>
    internal unsafe static void ToNativeDuctSystemType(ref Autodesk.Revit.Proxy.DB.Mechanical.DuctSystemTypeProxy __managedValue, DuctSystemType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (DuctSystemType.Enum)__managedValue;
        return;
    }
    internal unsafe static void ToNativeConnectorProfileType(ref Autodesk.Revit.Proxy.DB.ConnectorProfileTypeProxy __managedValue, ConnectorProfileType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (ConnectorProfileType.Enum)__managedValue;
        return;
    }
    internal unsafe static void ToNativeElectricalSystemType(ref Autodesk.Revit.Proxy.DB.Electrical.ElectricalSystemTypeProxy __managedValue, ElectricalSystemType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (ElectricalSystemType.Enum)__managedValue;
        return;
    }
    internal unsafe static void ToNativeCurveElement(ref Autodesk.Revit.Proxy.DB.CurveElementProxy __managedValue, CurveElem** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeCurveElement(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeCurveProjectionType(CurveProjectionType.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy __managedValue, _api_proxytype_tag_enum __tag)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeCurveProjectionType(ref Autodesk.Revit.Proxy.DB.CurveProjectionTypeProxy __managedValue, CurveProjectionType.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (CurveProjectionType.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// Converts the same DocumentProxy as ToNativeDocument, but into a ControlledConstDocAccess
    /// pointer; the target type chooses which helper runs.
    /// </summary>
    internal unsafe static void ToNativeControlledDocAccess(ref Autodesk.Revit.Proxy.DB.DocumentProxy __managedValue, ControlledConstDocAccess** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeControlledConstDocAccess(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeReferencePoint(ref Autodesk.Revit.Proxy.DB.ReferencePointProxy __managedValue, ReferencePoint** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeReferencePoint(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeCustomInitialColor(ref Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy __managedValue, CustomInitialColor** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        CustomInitialColorToNative(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Like ElementId, XYZ is passed by value and written into caller storage through a single
    /// pointer by XYZToNative.
    /// </summary>
    internal unsafe static void ToNativeXYZ(Autodesk.Revit.Proxy.DB.XYZProxy __managedValue, XYZ* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_xyz __tag)
    {
        XYZToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeRenderingSettings(GRenderSettings* __nativeValue, ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy __managedValue, _api_proxytype_tag_refclass __tag)
    {
        RenderingSettingsFromNative(__nativeValue, ref __managedValue);
        return;
    }
    internal unsafe static void ToNativeRenderingSettings(ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy __managedValue, GRenderSettings** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeRenderSettings(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeViewOrientation3D(ViewOrientation3D* __nativeValue, ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy __managedValue, _api_proxytype_tag_refclass __tag)
    {
        ViewOrientation3DFromNative(__nativeValue, ref __managedValue);
        return;
    }
    internal unsafe static void ToNativeViewOrientation3D(ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy __managedValue, ViewOrientation3D** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeViewOrientation3D(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeBoundingBoxXYZ(ref Autodesk.Revit.Proxy.DB.BoundingBoxXYZProxy __managedValue, BoundedSpace** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeBoundedSpace(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// AStringToNative writes into the AString that the caller supplies rather than into a pointer
    /// slot.
    /// </summary>
    internal unsafe static void ToNativeAString(string __managedValue, AString* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_astring __tag)
    {
        AStringToNative(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void ToNativeViewport(ref Autodesk.Revit.Proxy.DB.ViewportProxy __managedValue, Viewport** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeViewport(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Plan view ranges use a by-reference reader and a pointer-slot writer, matching the other
    /// reference classes.
    /// </summary>
    internal unsafe static void FromNativePlanViewRange(PlanViewRange* __nativeValue, ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy __managedValue, _api_proxytype_tag_refclass __tag)
    {
        PlanViewRangeFromNative(__nativeValue, ref __managedValue);
        return;
    }
    internal unsafe static void ToNativePlanViewRange(ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy __managedValue, PlanViewRange** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativePlanViewRange(__managedValue, __nativeValue, __param);
        return;
    }
    internal unsafe static void FromNativeUnderlayOrientation(UnderlayOrientation.Enum* __nativeValue, ref Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy __managedValue, _api_proxytype_tag_enum __tag)
    {
        __managedValue = (Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy)(*__nativeValue);
        return;
    }
    internal unsafe static void ToNativeUnderlayOrientation(ref Autodesk.Revit.Proxy.DB.UnderlayOrientationProxy __managedValue, UnderlayOrientation.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (UnderlayOrientation.Enum)__managedValue;
        return;
    }
    /// <summary>
    /// A null schedule schema maps to a null proxy. Any other address is wrapped in a new
    /// ScheduleDefinitionProxy with false as its second argument, as is done for schedule fields.
    /// </summary>
    internal unsafe static void FromNativeScheduleDefinition(ScheduleSchema* __nativeValue, ref Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy __managedValue, _api_proxytype_tag_refclass __tag)
    {
        if (__nativeValue == null)
        {
            __managedValue = null;
        }
        else
        {
            __managedValue = new Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy(__nativeValue, false);
        }
        return;
    }
    /// <summary>
    /// Copies the managed int into the native slot unchanged.
    /// </summary>
    internal unsafe static void ToNativeInt(ref int __managedValue, int* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_implicit __tag)
    {
        *__nativeValue = __managedValue;
        return;
    }
    internal unsafe static void ToNativeViewScheduleExportOptions(ref Autodesk.Revit.Proxy.DB.ViewScheduleExportOptionsProxy __managedValue, ViewScheduleExportOptions** __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_refclass __tag)
    {
        ManagedToNativeViewScheduleExportOptions(__managedValue, __nativeValue, __param);
        return;
    }
    /// <summary>
    /// Datum ends cross by the same numeric cast as the other enumerations, with no range check.
    /// </summary>
    internal unsafe static void ToNativeDatumEnds(ref Autodesk.Revit.Proxy.DB.DatumEndsProxy __managedValue, DatumEnds.Enum* __nativeValue, ManagedProxyToNativeParameter __param, _api_proxytype_tag_enum __tag)
    {
        *__nativeValue = (DatumEnds.Enum)__managedValue;
        return;
    }
}
