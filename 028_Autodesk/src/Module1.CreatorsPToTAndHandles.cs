/*
 * Links native model objects to managed proxy wrappers and manages the small handles that hold
 * native pointers. The Creator methods wrap a native pointer in a new proxy and pass the caller's
 * owned flag through. The Marshal and Read methods convert schedule fields, filters, sort groups
 * and cell styles between proxy and native form. The Dispose methods always run a per-type step
 * and free the memory only when the low bit of their flag is set. Handle helpers come in sets over
 * one pointer slot: Peek reads it, Release reads it and zeroes it, Destroy frees what it points
 * to, Clear zeroes it, and Link and Assign store a pointer.
 */
using Autodesk.Revit.Proxy.Runtime.InteropServices;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Builds a new proxy on every call and never looks for an existing wrapper, so two calls with
    /// one pointer give two distinct objects. The owned flag is forwarded unchanged, and MarshalAs
    /// U1 makes it cross the boundary as a single byte.
    /// </summary>
    internal unsafe static object ProjectInfoProxy_ProjectInfo_Creator(ProjectInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ProjectInfoProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same wrapping as the creator above, but the proxy type lives in the Lighting namespace, as
    /// do the light distribution creators further down.
    /// </summary>
    internal unsafe static object RectangleLightShapeProxy_RectangleLightShape_Creator(RectangleLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.RectangleLightShapeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The native type is RefPlane while the proxy is ReferencePlaneProxy, so a search by one name
    /// will not find the other.
    /// </summary>
    internal unsafe static object ReferencePlaneProxy_RefPlane_Creator(RefPlane* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ReferencePlaneProxy(pNativeObj, owned);
    }

    internal unsafe static object ReferencePointProxy_ReferencePoint_Creator(ReferencePoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ReferencePointProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes zero into the first pointer-sized field of the slot without freeing what it pointed
    /// to. It returns the same slot so the call can be used inside a larger expression.
    /// </summary>
    internal unsafe static NativeHandleSlot* ClearNativeHandle(NativeHandleSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    internal unsafe static object RevisionCloudProxy_RevisionCloud_Creator(RevisionCloud* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RevisionCloudProxy(pNativeObj, owned);
    }

    internal unsafe static object RevolutionProxy_RevolutionElem_Creator(RevolutionElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RevolutionProxy(pNativeObj, owned);
    }

    internal unsafe static object RevitLinkInstanceProxy_RvtLinkInstance_Creator(RvtLinkInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RevitLinkInstanceProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Always runs mke on the field, and then the low bit of A_0 decides whether delete also frees
    /// its storage. With A_0 = 1 or 3 both steps run; with 0 or 2 only mke runs. The pointer is
    /// returned as given, so once the bit was set it must not be dereferenced.
    /// </summary>
    internal unsafe static void* DisposeSchedulableField(SchedulableField* h, uint A_0)
    {
        mke(h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    /// <summary>
    /// Passes the native field and the caller's reference straight to jgx, which sets managedObj.
    /// No null test is made here, so a null nativeObj reaches jgx as is.
    /// </summary>
    internal unsafe static void ReadSchedulableField(SchedulableField*  nativeObj, ref Autodesk.Revit.Proxy.DB.SchedulableFieldProxy managedObj)
    {
        jgx(nativeObj, ref managedObj);
    }

    /// <summary>
    /// There are four outcomes. A non-null proxy writes its own native pointer into *nativeObj. A
    /// null proxy with MPNO_ToNativeSetNull writes null. A null proxy with any other option throws.
    /// A null proxy with a null convParam writes nothing, so *nativeObj keeps its previous value.
    /// </summary>
    internal unsafe static void MarshalSchedulableFieldToNative(Autodesk.Revit.Proxy.DB.SchedulableFieldProxy managedObj, SchedulableField** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.MPNO_ToNativeSetNull)
                {
                    *nativeObj = null;
                }
                else
                {
                    // The exception carries a fixed function id for this converter, plus the
                    // argument name and the text form of convParam, so the message names the
                    // argument that was null.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISchedulableFieldProxyTypeConverter.h", 72, "APISchedulableFieldProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }

        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsSchedulableField();
        }

    }

    /// <summary>
    /// Reads the first four bytes of the native id as an int and builds a new proxy from that
    /// number. For example, a stored 12 gives a proxy created with 12. managedObj is always
    /// replaced, and nativeObj is not tested for null.
    /// </summary>
    internal unsafe static void MarshalScheduleFieldIdFromNative(ScheduleFieldId*  nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy managedObj)
    {
        int ToInt = *(int*)nativeObj;
        managedObj = new Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy(ToInt);
    }

    /// <summary>
    /// Follows the same four outcomes as the schedulable field converter, writing the style's
    /// native pointer when a proxy is given.
    /// </summary>
    internal unsafe static void MarshalTableCellStyleToNative(Autodesk.Revit.Proxy.DB.TableCellStyleProxy managedObj, TableCellStyle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The cast to object makes this a plain reference comparison, so any == operator the proxy
        // type may define is not called.
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.MPNO_ToNativeSetNull)
                {
                    *nativeObj = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APITableCellStyleProxyTypeConverter.h", 85, "APITableCellStyleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }

        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsTableCellStyle();
        }

    }

    /// <summary>
    /// Has the same shape as DisposeSchedulableField, but lui is the step that always runs and lle
    /// is the step the low bit of A_0 enables instead of delete.
    /// </summary>
    internal unsafe static void* DisposeScheduleField(ScheduleField* h, uint A_0)
    {
        lui(h);
        if ((A_0 & 1) != 0)
        {
            lle(h);
        }

        return h;
    }

    /// <summary>
    /// A null native field maps to a null proxy. Otherwise the proxy is built with false for owned,
    /// whereas the Creator methods forward the caller's flag.
    /// </summary>
    internal unsafe static void MarshalScheduleFieldFromNative(ScheduleField*  nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleFieldProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.ScheduleFieldProxy(nativeObj, false);
        }

    }

    /// <summary>
    /// lss always runs, and llg runs only when bit 0 of A_0 is set. DestroyScheduleFilterHandle
    /// uses the same pair.
    /// </summary>
    internal unsafe static void* DisposeScheduleFilter(ScheduleFilter* h, uint A_0)
    {
        lss(h);
        if ((A_0 & 1) != 0)
        {
            llg(h);
        }

        return h;
    }

    /// <summary>
    /// Passes both arguments to jhh without any check of its own.
    /// </summary>
    internal unsafe static void ReadScheduleFilter(ScheduleFilter*  nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleFilterProxy managedObj)
    {
        jhh(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Uses the same null handling as the other ToNative converters. A null convParam with a null
    /// proxy leaves *nativeObj untouched.
    /// </summary>
    internal unsafe static void MarshalScheduleFilterToNative(Autodesk.Revit.Proxy.DB.ScheduleFilterProxy managedObj, ScheduleFilter** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.MPNO_ToNativeSetNull)
                {
                    *nativeObj = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIScheduleFilterProxyTypeConverter.h", 72, "APIScheduleFilterProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }

        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsScheduleFilter();
        }

    }

    /// <summary>
    /// Maps the native ScheduleInstance onto ScheduleSheetInstanceProxy.
    /// </summary>
    internal unsafe static object ScheduleSheetInstanceProxy_ScheduleInstance_Creator(ScheduleInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ScheduleSheetInstanceProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Passes both arguments to jhm without any check of its own.
    /// </summary>
    internal unsafe static void ReadScheduleSortGroupField(ScheduleSortGroupField*  nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy managedObj)
    {
        jhm(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Writes the sort group field's native pointer for a non-null proxy. For a null proxy it
    /// writes null, throws, or writes nothing, depending on convParam as in the other converters.
    /// </summary>
    internal unsafe static void MarshalScheduleSortGroupFieldToNative(Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy managedObj, ScheduleSortGroupField** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.MPNO_ToNativeSetNull)
                {
                    *nativeObj = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIScheduleSortGroupFieldProxyTypeConverter.h", 72, "APIScheduleSortGroupFieldProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }

        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsScheduleSortGroupField();
        }

    }

    /// <summary>
    /// lrp always runs, and lln runs only when the low bit of A_0 is 1.
    /// </summary>
    internal unsafe static void* DisposeScheduleSchema(ScheduleSchema* h, uint A_0)
    {
        lrp(h);
        if ((A_0 & 1) != 0)
        {
            lln(h);
        }

        return h;
    }

    /// <summary>
    /// lpq always runs and llk is conditional. DestroyScheduleSortGroupHandle runs the same pair on
    /// a non-null pointer.
    /// </summary>
    internal unsafe static void* DisposeScheduleSortGroupField(ScheduleSortGroupField* h, uint A_0)
    {
        lpq(h);
        if ((A_0 & 1) != 0)
        {
            llk(h);
        }

        return h;
    }

    internal unsafe static object SketchPlaneProxy_SketchPlane_Creator(SketchPlane* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SketchPlaneProxy(pNativeObj, owned);
    }

    internal unsafe static object SketchProxy_Sketch_Creator(Sketch* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SketchProxy(pNativeObj, owned);
    }

    internal unsafe static object SpatialElementCalculationLocationProxy_SpatialElementCalculationLocation_Creator(SpatialElementCalculationLocation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SpatialElementCalculationLocationProxy(pNativeObj, owned);
    }

    internal unsafe static object SpatialElementCalculationPointProxy_SpatialElementCalculationPoint_Creator(SpatialElementCalculationPoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SpatialElementCalculationPointProxy(pNativeObj, owned);
    }

    internal unsafe static object SpatialElementFromToCalculationPointsProxy_SpatialElementFromToCalculationPoints_Creator(SpatialElementFromToCalculationPoints* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SpatialElementFromToCalculationPointsProxy(pNativeObj, owned);
    }

    internal unsafe static object SphericalLightDistributionProxy_SphericalLightDistribution_Creator(SphericalLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.SphericalLightDistributionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps the native SpotElevation onto SpotDimensionProxy. The next creator likewise maps
    /// SpotElevationStyle onto SpotDimensionTypeProxy.
    /// </summary>
    internal unsafe static object SpotDimensionProxy_SpotElevation_Creator(SpotElevation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SpotDimensionProxy(pNativeObj, owned);
    }

    internal unsafe static object SpotDimensionTypeProxy_SpotElevationStyle_Creator(SpotElevationStyle* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SpotDimensionTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object SpotLightDistributionProxy_SpotLightDistribution_Creator(SpotLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.SpotLightDistributionProxy(pNativeObj, owned);
    }

    internal unsafe static object SweepProxy_SweepElem_Creator(SweepElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SweepProxy(pNativeObj, owned);
    }

    internal unsafe static object SweptBlendProxy_SweptBlendElem_Creator(SweptBlendElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SweptBlendProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps the native Text3dAttrSymbol onto ModelTextTypeProxy. The following creator maps
    /// Text3dElem onto ModelTextProxy.
    /// </summary>
    internal unsafe static object ModelTextTypeProxy_Text3dAttrSymbol_Creator(Text3dAttrSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ModelTextTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object ModelTextProxy_Text3dElem_Creator(Text3dElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ModelTextProxy(pNativeObj, owned);
    }

    /// <summary>
    /// lmq always runs, and delete frees the options only when bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* DisposeViewScheduleExportOptions(ViewScheduleExportOptions* h, uint A_0)
    {
        lmq(h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    /// <summary>
    /// Zeroes the slot's pointer field the same way ClearNativeHandle does and returns the slot.
    /// </summary>
    internal unsafe static HandleCell* ClearHandleCell(HandleCell* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// Unlike the Clear methods, nothing is written here. The slot is reinterpreted as a
    /// TreeNodeAllocator.info, handed to lea, and returned unchanged.
    /// </summary>
    internal unsafe static TreeNodeHandle* ResetTreeNodeHandle(TreeNodeHandle* h)
    {
        lea((TreeNodeAllocator.info*)h);
        return h;
    }

    /// <summary>
    /// Passes the stored Outline pointer to lkv with no null test here. The slot is not zeroed, so
    /// destroying the same handle again would pass the same pointer a second time.
    /// </summary>
    internal unsafe static void DestroyOutlineHandle(Elm* h)
    {
        lkv(*(Outline**)h);
    }

    /// <summary>
    /// Hands ownership to the caller. The pointer is read before the slot is zeroed, so the caller
    /// gets it and a later destroy on this handle sees null. Doing the two steps in the other order
    /// would return null.
    /// </summary>
    internal unsafe static Outline* ReleaseOutline(Elm* h)
    {
        Outline* ToPointer = *(Outline**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Does nothing when the handle is empty. Otherwise it runs moo and then lkf on the
    /// FormatOptions, the same pair DisposeFormatOptions runs with its low bit set. The slot still
    /// holds the old pointer afterwards.
    /// </summary>
    internal unsafe static void DestroyFormatOptionsHandle(FormatOptionsHandle* h)
    {
        FormatOptions* ToPointer = *(FormatOptions**)h;
        if (ToPointer != null)
        {
            moo(ToPointer);
            lkf(ToPointer);
        }

    }

    /// <summary>
    /// Returns the FormatOptions pointer and zeroes the slot, so a later DestroyFormatOptionsHandle
    /// on this handle does nothing.
    /// </summary>
    internal unsafe static FormatOptions* ReleaseFormatOptions(FormatOptionsHandle* h)
    {
        FormatOptions* ToPointer = *(FormatOptions**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Passes the stored Trf pointer to lkh with no null test of its own and leaves the slot
    /// unchanged.
    /// </summary>
    internal unsafe static void DestroyTrfHandle(Gully* h)
    {
        lkh(*(Trf**)h);
    }

    /// <summary>
    /// Returns the stored pointer and leaves the handle owning it, unlike ReleaseTrf, which also
    /// zeroes the slot.
    /// </summary>
    internal unsafe static Trf* PeekTrf(Gully* h)
    {
        return *(Trf**)h;
    }

    internal unsafe static Trf* ReleaseTrf(Gully* h)
    {
        Trf* ToPointer = *(Trf**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Only reads the stored string pointer. No release or destroy helper for this handle type
    /// appears here.
    /// </summary>
    internal unsafe static AString* PeekStringRef(StringRefHandle* h)
    {
        return *(AString**)h;
    }

    /// <summary>
    /// Stores p into the slot and returns h. Any pointer the slot held before is overwritten
    /// without being destroyed.
    /// </summary>
    internal unsafe static FolderItemHandle* AssignFolderItemInfo(FolderItemHandle* h, FolderItemInfo* p)
    {
        *(FolderItemInfo**)h = p;
        return h;
    }

    /// <summary>
    /// Skips an empty handle. Otherwise it runs lkk on the item and then frees it with delete,
    /// leaving the slot unchanged.
    /// </summary>
    internal unsafe static void DestroyFolderItemHandle(FolderItemHandle* h)
    {
        FolderItemInfo* ToPointer = *(FolderItemInfo**)h;
        if (ToPointer != null)
        {
            lkk(ToPointer);
            delete(ToPointer);
        }

    }

    internal unsafe static FolderItemInfo* ReleaseFolderItemInfo(FolderItemHandle* h)
    {
        FolderItemInfo* ToPointer = *(FolderItemInfo**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Reads the curve pointer without changing ownership. ReleaseCurveRef below is the variant
    /// that also clears the slot.
    /// </summary>
    internal unsafe static GCurve* PeekCurveRef(NativeNullCheckHandleGa* h)
    {
        return *(GCurve**)h;
    }

    internal unsafe static GCurve* ReleaseCurveRef(NativeNullCheckHandleGa* h)
    {
        GCurve* ToPointer = *(GCurve**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static Pick* PeekPick(Spruce* h)
    {
        return *(Pick**)h;
    }

    internal unsafe static Pick* ReleasePick(Spruce* h)
    {
        Pick* ToPointer = *(Pick**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Skips a null Pick. Otherwise it runs lkr and then lkq, the same pair DisposePick runs when
    /// bit 0 of its flag is set.
    /// </summary>
    internal unsafe static void DestroyPickOwner(PickOwner* h)
    {
        Pick* ToPointer = *(Pick**)h;
        if (ToPointer != null)
        {
            lkr(ToPointer);
            lkq(ToPointer);
        }

    }

    /// <summary>
    /// Reads the BoundedSpace pointer and leaves the handle unchanged.
    /// </summary>
    internal unsafe static BoundedSpace* PeekBoundedSpace(NativeNullCheckHandleBca* h)
    {
        return *(BoundedSpace**)h;
    }

    internal unsafe static BoundedSpace* ReleaseBoundedSpace2(NativeNullCheckHandleBca* h)
    {
        BoundedSpace* ToPointer = *(BoundedSpace**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static ViewSlot* ClearViewSlot(ViewSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// Frees the ViewOrientation3D with delete directly, without a separate step first and without
    /// zeroing the slot.
    /// </summary>
    internal unsafe static void DestroyViewOrientationHandle(Pylon* h)
    {
        delete(*(ViewOrientation3D**)h);
    }

    internal unsafe static ViewOrientation3D* ReleaseViewOrientation3D(Pylon* h)
    {
        ViewOrientation3D* ToPointer = *(ViewOrientation3D**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Stores the render settings pointer into the handle. Any previous value is overwritten
    /// without being freed.
    /// </summary>
    internal unsafe static RenderSettingsHandle* AssignRenderSettings(RenderSettingsHandle* h, GRenderSettings* p)
    {
        *(GRenderSettings**)h = p;
        return h;
    }

    internal unsafe static GRenderSettings* ReleaseRenderSettings(RenderSettingsHandle* h)
    {
        GRenderSettings* ToPointer = *(GRenderSettings**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Passes the stored pointer to lku typed only as void*, with no null test and without zeroing
    /// the slot.
    /// </summary>
    internal unsafe static void DestroyLightDataHandle(LightDataHandle* h)
    {
        lku(*(void**)h);
    }

    /// <summary>
    /// A null string is skipped. Otherwise lez runs and delete frees the string, matching
    /// DisposeAString with its free bit set.
    /// </summary>
    internal unsafe static void DestroyStringOwner(StringOwner* h)
    {
        AString* ToPointer = *(AString**)h;
        if (ToPointer != null)
        {
            lez(ToPointer);
            delete(ToPointer);
        }

    }

    /// <summary>
    /// Passes the PlanViewRange pointer to lkz with no null test. ReleasePlanViewRange is the way
    /// to take the pointer out instead.
    /// </summary>
    internal unsafe static void DestroyPlanRangeHandle(Thicket* h)
    {
        lkz(*(PlanViewRange**)h);
    }

    internal unsafe static PlanViewRange* ReleasePlanViewRange(Thicket* h)
    {
        PlanViewRange* ToPointer = *(PlanViewRange**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Overwrites the slot with p without destroying any earlier style and returns the handle.
    /// </summary>
    internal unsafe static Bourne* AssignTableCellStyle(Bourne* h, TableCellStyle* p)
    {
        *(TableCellStyle**)h = p;
        return h;
    }

    /// <summary>
    /// Runs lsz and then llb on a non-null style, the same pair DisposeTableCellStyle uses when
    /// freeing.
    /// </summary>
    internal unsafe static void DestroyTableCellStyleHandle(Bourne* h)
    {
        TableCellStyle* ToPointer = *(TableCellStyle**)h;
        if (ToPointer != null)
        {
            lsz(ToPointer);
            llb(ToPointer);
        }

    }

    internal unsafe static TableCellStyle* ReleaseTableCellStyle(Bourne* h)
    {
        TableCellStyle* ToPointer = *(TableCellStyle**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Has an empty body, so releasing this record frees and changes nothing.
    /// </summary>
    internal unsafe static void ReleaseStubRecord(InteropStructs.StubRecord* h)
    {
    }

    /// <summary>
    /// Mirrors DisposeSchedulableField with its free bit set, mke followed by delete, but only when
    /// the slot is not null.
    /// </summary>
    internal unsafe static void DestroySchedulableFieldHandle(Sound* h)
    {
        SchedulableField* ToPointer = *(SchedulableField**)h;
        if (ToPointer != null)
        {
            mke(ToPointer);
            delete(ToPointer);
        }

    }

    internal unsafe static SchedulableField* ReleaseSchedulableField(Sound* h)
    {
        SchedulableField* ToPointer = *(SchedulableField**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// For a non-null filter it runs lss and then llg, the pair that DisposeScheduleFilter also
    /// uses.
    /// </summary>
    internal unsafe static void DestroyScheduleFilterHandle(Tor* h)
    {
        ScheduleFilter* ToPointer = *(ScheduleFilter**)h;
        if (ToPointer != null)
        {
            lss(ToPointer);
            llg(ToPointer);
        }

    }

    internal unsafe static ScheduleFilter* ReleaseScheduleFilter(Tor* h)
    {
        ScheduleFilter* ToPointer = *(ScheduleFilter**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Runs lpq and then llk on a non-null sort group field and does nothing for an empty handle.
    /// </summary>
    internal unsafe static void DestroyScheduleSortGroupHandle(Atoll* h)
    {
        ScheduleSortGroupField* ToPointer = *(ScheduleSortGroupField**)h;
        if (ToPointer != null)
        {
            lpq(ToPointer);
            llk(ToPointer);
        }

    }

    internal unsafe static ScheduleSortGroupField* ReleaseScheduleSortGroupField(Atoll* h)
    {
        ScheduleSortGroupField* ToPointer = *(ScheduleSortGroupField**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// This Clear helper and the two after it each zero the first pointer-sized field of their slot
    /// and return the slot, without freeing anything.
    /// </summary>
    internal unsafe static PendingSlot* ClearPendingSlot(PendingSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    internal unsafe static ReservedSlot* ClearReservedSlot(ReservedSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    internal unsafe static FreeSlot* ClearFreeSlot(FreeSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// Reads the Leader pointer and keeps the handle's ownership as it was.
    /// </summary>
    internal unsafe static Leader* PeekLeader(Isthmus* h)
    {
        return *(Leader**)h;
    }

    internal unsafe static Leader* ReleaseLeader(Isthmus* h)
    {
        Leader* ToPointer = *(Leader**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// When the leader pointer is set, mcb runs first and then llu. Nothing is done for null.
    /// </summary>
    internal unsafe static void DestroyLeaderOwner(LeaderOwner* h)
    {
        Leader* ToPointer = *(Leader**)h;
        if (ToPointer != null)
        {
            mcb(ToPointer);
            llu(ToPointer);
        }

    }

    /// <summary>
    /// Uses the same lji then llv pair as DestroyPlaneOwner, guarded by the same null test.
    /// </summary>
    internal unsafe static void DestroyPlaneHandle(Upland* h)
    {
        Plane* ToPointer = *(Plane**)h;
        if (ToPointer != null)
        {
            lji(ToPointer);
            llv(ToPointer);
        }

    }

    internal unsafe static Plane* PeekPlane(Upland* h)
    {
        return *(Plane**)h;
    }

    internal unsafe static Plane* ReleasePlane(Upland* h)
    {
        Plane* ToPointer = *(Plane**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Reads its first field as a Trf pointer and calls lkh, the same thing DestroyTrfHandle does
    /// for its own handle type.
    /// </summary>
    internal unsafe static void DestroyHandleBlock(HandleBlock* h)
    {
        lkh(*(Trf**)h);
    }

    /// <summary>
    /// Empty body, so releasing this record has no effect.
    /// </summary>
    internal unsafe static void ReleasePassThroughRecord(InteropStructs.PassThroughRecord* h)
    {
    }

    /// <summary>
    /// Reads the CurveLoop pointer without zeroing the slot. DisposeCurveLoopHandle and
    /// ReleaseCurveLoop act on the same slot.
    /// </summary>
    internal unsafe static CurveLoop* PeekCurveLoop(NativeCurveLoopHandle* h)
    {
        return *(CurveLoop**)h;
    }

    internal unsafe static CurveLoop* ReleaseCurveLoop(NativeCurveLoopHandle* h)
    {
        CurveLoop* ToPointer = *(CurveLoop**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Peek returns the InitialColor pointer and leaves the handle owning it. The Release that
    /// follows returns it and zeroes the slot.
    /// </summary>
    internal unsafe static InitialColor* PeekInitialColor(NativeNullCheckHandleBcw* h)
    {
        return *(InitialColor**)h;
    }

    internal unsafe static InitialColor* ReleaseInitialColor(NativeNullCheckHandleBcw* h)
    {
        InitialColor* ToPointer = *(InitialColor**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Peek returns the InitialIntensity pointer and leaves the handle owning it. The Release that
    /// follows returns it and zeroes the slot.
    /// </summary>
    internal unsafe static InitialIntensity* PeekInitialIntensity(Beacon* h)
    {
        return *(InitialIntensity**)h;
    }

    internal unsafe static InitialIntensity* ReleaseInitialIntensity(Beacon* h)
    {
        InitialIntensity* ToPointer = *(InitialIntensity**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Peek returns the LightDistribution pointer and leaves the handle owning it. The Release that
    /// follows returns it and zeroes the slot.
    /// </summary>
    internal unsafe static LightDistribution* PeekLightDistribution(Meadow* h)
    {
        return *(LightDistribution**)h;
    }

    internal unsafe static LightDistribution* ReleaseLightDistribution(Meadow* h)
    {
        LightDistribution* ToPointer = *(LightDistribution**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static LightFamily* PeekLightFamily(Nimbus* h)
    {
        return *(LightFamily**)h;
    }

    internal unsafe static LightFamily* ReleaseLightFamily(Nimbus* h)
    {
        LightFamily* ToPointer = *(LightFamily**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static LightType* PeekLightType(Summit* h)
    {
        return *(LightType**)h;
    }

    internal unsafe static LightType* ReleaseLightType(Summit* h)
    {
        LightType* ToPointer = *(LightType**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// A non-null light family gets mbk and is then freed with delete.
    /// </summary>
    internal unsafe static void DestroyLightFamilyOwner(LightFamilyOwner* h)
    {
        LightFamily* ToPointer = *(LightFamily**)h;
        if (ToPointer != null)
        {
            mbk(ToPointer);
            delete(ToPointer);
        }

    }

    /// <summary>
    /// A non-null light type gets mai and is then freed with delete. The slot is not zeroed.
    /// </summary>
    internal unsafe static void DestroyLightTypeOwner(LightTypeOwner* h)
    {
        LightType* ToPointer = *(LightType**)h;
        if (ToPointer != null)
        {
            mai(ToPointer);
            delete(ToPointer);
        }

    }

    internal unsafe static LightGroupManager* PeekLightGroupManager(Orchard* h)
    {
        return *(LightGroupManager**)h;
    }

    internal unsafe static LightGroupManager* ReleaseLightGroupManager(Orchard* h)
    {
        LightGroupManager* ToPointer = *(LightGroupManager**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static LightGroupProxy* PeekLightGroupProxy(Prism* h)
    {
        return *(LightGroupProxy**)h;
    }

    internal unsafe static LightGroupProxy* ReleaseLightGroupProxy(Prism* h)
    {
        LightGroupProxy* ToPointer = *(LightGroupProxy**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Runs lly and then delete on a non-null manager.
    /// </summary>
    internal unsafe static void DestroyLightGroupManagerOwner(LightGroupManagerOwner* h)
    {
        LightGroupManager* ToPointer = *(LightGroupManager**)h;
        if (ToPointer != null)
        {
            lly(ToPointer);
            delete(ToPointer);
        }

    }

    /// <summary>
    /// Runs llz and then delete on a non-null light group proxy.
    /// </summary>
    internal unsafe static void DestroyLightGroupProxyOwner(LightGroupProxyOwner* h)
    {
        LightGroupProxy* ToPointer = *(LightGroupProxy**)h;
        if (ToPointer != null)
        {
            llz(ToPointer);
            delete(ToPointer);
        }

    }

    /// <summary>
    /// Each Peek and Release pair from here on works on one handle type: Peek returns the stored
    /// pointer, and Release returns it and then zeroes the slot.
    /// </summary>
    internal unsafe static LightShape* PeekLightShape(Ridge* h)
    {
        return *(LightShape**)h;
    }

    internal unsafe static LightShape* ReleaseLightShape(Ridge* h)
    {
        LightShape* ToPointer = *(LightShape**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static LossFactor* PeekLossFactor(Valley* h)
    {
        return *(LossFactor**)h;
    }

    internal unsafe static LossFactor* ReleaseLossFactor(Valley* h)
    {
        LossFactor* ToPointer = *(LossFactor**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static PointCollection* PeekPointCollection(Delta* h)
    {
        return *(PointCollection**)h;
    }

    internal unsafe static PointCollection* ReleasePointCollection(Delta* h)
    {
        PointCollection* ToPointer = *(PointCollection**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    internal unsafe static ModelPath* PeekModelPath(Willow* h)
    {
        return *(ModelPath**)h;
    }

    internal unsafe static ModelPath* ReleaseModelPath(Willow* h)
    {
        ModelPath* ToPointer = *(ModelPath**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Does the same as DestroyPlaneHandle for the PlaneOwner handle type: lji then llv on a
    /// non-null plane.
    /// </summary>
    internal unsafe static void DestroyPlaneOwner(PlaneOwner* h)
    {
        Plane* ToPointer = *(Plane**)h;
        if (ToPointer != null)
        {
            lji(ToPointer);
            llv(ToPointer);
        }

    }

    internal unsafe static ZeroSlot* ClearZeroSlot(ZeroSlot* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// moo always runs. lkf runs only for an odd A_0, so A_0 = 0 tears down in place and A_0 = 1
    /// also frees.
    /// </summary>
    internal unsafe static void* DisposeFormatOptions(FormatOptions* h, uint A_0)
    {
        moo(h);
        if ((A_0 & 1) != 0)
        {
            lkf(h);
        }

        return h;
    }

    /// <summary>
    /// lkr always runs and lkq depends on bit 0 of A_0. The pointer is returned unchanged.
    /// </summary>
    internal unsafe static void* DisposePick(Pick* h, uint A_0)
    {
        lkr(h);
        if ((A_0 & 1) != 0)
        {
            lkq(h);
        }

        return h;
    }

    /// <summary>
    /// lez always runs, and delete frees the string only when the low bit of A_0 is set.
    /// </summary>
    internal unsafe static void* DisposeAString(AString* h, uint A_0)
    {
        lez(h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    /// <summary>
    /// lsz always runs and llb is conditional on A_0's low bit. DestroyTableCellStyleHandle runs
    /// the same pair.
    /// </summary>
    internal unsafe static void* DisposeTableCellStyle(TableCellStyle* h, uint A_0)
    {
        lsz(h);
        if ((A_0 & 1) != 0)
        {
            llb(h);
        }

        return h;
    }

    /// <summary>
    /// Returns the stored pointer as a std.NativeNodePointer without changing the slot.
    /// </summary>
    internal unsafe static std.NativeNodePointer* PeekSharedHolder(InteropStructs.NativePointerSlot* h)
    {
        return *(std.NativeNodePointer**)h;
    }

    internal unsafe static NativePointerRef* ClearOffsetSlot(NativePointerRef* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// Reads the base address stored in the slot and steps n elements of 8 bytes from it. For
    /// example, n = 3 gives base + 24, the fourth element. n is widened to long before the
    /// multiply, and no range check is made, so n must lie within the array the caller holds.
    /// </summary>
    internal unsafe static NativeCurveLoopHandle* IndexCurveLoop(NativePointerRef* h, int n)
    {
        return (NativeCurveLoopHandle*)(*(byte**)h + n * 8L);
    }

    internal unsafe static void ReleaseEmptyRecord(InteropStructs.EmptyRecord* h)
    {
    }

    internal unsafe static NativeSourceRef* ClearElementSlot(NativeSourceRef* h)
    {
        *(IntPtr*)h = IntPtr.Zero;
        return h;
    }

    /// <summary>
    /// Uses the same 8-byte stride as IndexCurveLoop over the base pointer held in a
    /// NativeSourceRef, returning a NativeSourceHandle.
    /// </summary>
    internal unsafe static NativeSourceHandle* IndexCurveRef(NativeSourceRef* h, int n)
    {
        return (NativeSourceHandle*)(*(byte**)h + n * 8L);
    }

    /// <summary>
    /// A null ptr becomes a null link instead of being passed to lek, so SetLinkTarget always
    /// receives either lek's result or null. The handle is returned so linking can be chained.
    /// </summary>
    internal unsafe static NativeProxyHandleBam* LinkCurveByPointsUtils(NativeProxyHandleBam* h, CurveByPointsUtils* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    /// <summary>
    /// Asks GetLinkTarget for the linked object and casts it back. This matches only when the link
    /// was set through LinkCurveByPointsUtils.
    /// </summary>
    internal unsafe static CurveByPointsUtils* PeekCurveByPointsUtils(NativeProxyHandleBam* h)
    {
        return (CurveByPointsUtils*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Uses the same null-guarded lek and SetLinkTarget sequence, for a ScheduleSchema.
    /// </summary>
    internal unsafe static NativeProxyHandleBan* LinkScheduleSchema(NativeProxyHandleBan* h, ScheduleSchema* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static ScheduleSchema* PeekScheduleSchema(NativeProxyHandleBan* h)
    {
        return (ScheduleSchema*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Links a LightFamily, or clears the link when ptr is null.
    /// </summary>
    internal unsafe static NativeProxyHandleBar* LinkLightFamily(NativeProxyHandleBar* h, LightFamily* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static LightFamily* PeekLinkedLightFamily(NativeProxyHandleBar* h)
    {
        return (LightFamily*)GetLinkTarget((ProxyLink*)h);
    }

    internal unsafe static NativeProxyHandleBas* LinkLightType(NativeProxyHandleBas* h, LightType* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static LightType* PeekLinkedLightType(NativeProxyHandleBas* h)
    {
        return (LightType*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Stores a link to the manager, or null, through SetLinkTarget.
    /// </summary>
    internal unsafe static NativeProxyHandleBat* LinkLightGroupManager(NativeProxyHandleBat* h, LightGroupManager* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static LightGroupManager* PeekLinkedLightGroupManager(NativeProxyHandleBat* h)
    {
        return (LightGroupManager*)GetLinkTarget((ProxyLink*)h);
    }

    internal unsafe static NativeProxyHandleBau* LinkLightGroupProxy(NativeProxyHandleBau* h, LightGroupProxy* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static LightGroupProxy* PeekLinkedLightGroupProxy(NativeProxyHandleBau* h)
    {
        return (LightGroupProxy*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Zeroes the slot after reading it and hands the curve pointer to the caller.
    /// </summary>
    internal unsafe static GCurve* ReleaseCurveRefOwner(NativeSourceHandle* h)
    {
        GCurve* ToPointer = *(GCurve**)h;
        *(IntPtr*)h = IntPtr.Zero;
        return ToPointer;
    }

    /// <summary>
    /// Links a ScheduleField, or clears the link when ptr is null. PeekLinkedScheduleField reads it
    /// back through GetLinkTarget.
    /// </summary>
    internal unsafe static NativeProxyHandleBaw* LinkScheduleField(NativeProxyHandleBaw* h, ScheduleField* ptr)
    {
        ReferenceableClass* pNative;
        if (ptr != null)
        {
            pNative = lek((ReferenceableClass*)ptr);
        }
        else
        {
            pNative = null;
        }

        SetLinkTarget((ProxyLink*)h, pNative);
        return h;
    }

    internal unsafe static ScheduleField* PeekLinkedScheduleField(NativeProxyHandleBaw* h)
    {
        return (ScheduleField*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// lhr always runs on the link. delete frees the holder only when bit 0 of A_0 is set. Every
    /// DisposeProxyLink and Dispose…Link method below follows this same sequence for its own handle
    /// type.
    /// </summary>
    internal unsafe static void* DisposeProxyLinkHolder(ProxyLinkHolder* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeProxyLinkSlot(NativeProxyHandleBak* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeProxyLinkBox(NativeProxyHandleBal* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeCurveByPointsLink(NativeProxyHandleBam* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeScheduleSchemaLink(NativeProxyHandleBan* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeProxyLinkCell(NativeProxyHandleBao* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeProxyLinkPin(NativeProxyHandleBap* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeProxyLinkTag(NativeProxyHandleBaq* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeLightFamilyLink(NativeProxyHandleBar* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeLightTypeLink(NativeProxyHandleBas* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeLightGroupManagerLink(NativeProxyHandleBat* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeLightGroupProxyLink(NativeProxyHandleBau* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    internal unsafe static void* DisposeScheduleFieldLink(NativeProxyHandleBaw* h, uint A_0)
    {
        lhr((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    /// <summary>
    /// Tears down the CurveLoop held in the slot with lng and then llw when it is not null. The low
    /// bit of A_0 then frees the handle itself, not the loop, so A_0 = 1 on an empty handle only
    /// deletes h.
    /// </summary>
    internal unsafe static void* DisposeCurveLoopHandle(NativeCurveLoopHandle* h, uint A_0)
    {
        CurveLoop* ToPointer = *(CurveLoop**)h;
        if (ToPointer != null)
        {
            lng(ToPointer);
            llw(ToPointer);
        }

        if ((A_0 & 1) != 0)
        {
            delete(h);
        }

        return h;
    }

    /// <summary>
    /// Runs only lhr, like DisposeProxyLinkHolder with A_0 = 0, but frees nothing and returns
    /// nothing.
    /// </summary>
    internal unsafe static void UnlinkProxyLinkHolder(ProxyLinkHolder* h)
    {
        lhr((ProxyLink*)h);
    }
}
