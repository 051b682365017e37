/*
 * Converts between managed proxy wrappers and raw native pointers for many object kinds, and adds
 * small helpers for critical sections, releasing native objects, and fixed-value or pass-through
 * hooks. Creator methods take a native pointer and an owned flag and return a new proxy typed as
 * object, so callers must cast to the proxy type. ManagedToNative methods go the other way: each
 * writes a native pointer through a double pointer and follows one null policy driven by
 * ManagedProxyToNativeParameter. Release methods always run a per-type first call and free the
 * storage only when bit 0 of flags is set. EnterCriticalBlock must come before LeaveCriticalBlock
 * on the same block.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

using Autodesk.Revit;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.UtilDataTypes;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.Mechanical;


using Autodesk.Internal.Proxy;

internal partial class Module1
{
    /// <summary>
    /// Writes ptr into the first pointer-sized slot of instance and overwrites whatever that slot
    /// held. The middle argument is never read, so any value, including null, gives the same
    /// result.
    /// </summary>
    internal static unsafe void StoreNativeReference(ProxyObject* instance, NoOpHandleType* unused, ReferenceableClass* ptr)
    {
        *(ReferenceableClass**)instance = ptr;
    }
    /// <summary>
    /// Returns instance unchanged and never reads source. Neither block is written, so both keep
    /// the bytes they already had.
    /// </summary>
    internal static unsafe NativeHandleA* PassThroughAre(NativeHandleA* instance, NativeHandleA* source)
    {
        return instance;
    }
    /// <summary>
    /// Returns the same pointer without reading or writing the memory it points at, so the
    /// pointed-to block keeps its existing bytes.
    /// </summary>
    internal static unsafe XYZInitGarbage* PassThroughXyzInit(XYZInitGarbage* instance)
    {
        return instance;
    }
    /// <summary>
    /// Behaves like PassThroughXyzInit for the UV type: no fields are set, and the result always
    /// equals the argument.
    /// </summary>
    internal static unsafe UVInitGarbage* PassThroughUvInit(UVInitGarbage* instance)
    {
        return instance;
    }
    /// <summary>
    /// Treats instance as a pointer to a pointer and returns the FieldLocation pointer stored in
    /// its first slot. instance must be non-null and point at readable memory, because the read is
    /// not checked.
    /// </summary>
    internal static unsafe FieldLocation* ReadFieldLocation(NativeFieldLocationRef* instance)
    {
        return *(FieldLocation**)instance;
    }
    /// <summary>
    /// Always returns 8 whatever instance points at. The argument is not read, so even a null
    /// pointer gives 8.
    /// </summary>
    internal static unsafe ulong GetPointerSize(NativeSizedBlock* instance)
    {
        return 8;
    }
    /// <summary>
    /// Always returns 24 and never reads instance. Like GetPointerSize, the answer is a constant
    /// and is not measured from the block.
    /// </summary>
    internal static unsafe ulong GetBlockSize(NativeSizedBlock* instance)
    {
        return 24;
    }
    /// <summary>
    /// Identity hook for the handle type: returns instance and writes nothing.
    /// </summary>
    internal static unsafe NoOpHandleType* PassThroughPh(NoOpHandleType* instance)
    {
        return instance;
    }
    /// <summary>
    /// The two-argument overload ignores source, so it returns the same pointer as the one-argument
    /// form.
    /// </summary>
    internal static unsafe NoOpHandleType* PassThroughPh(NoOpHandleType* instance, NoOpHandleType* source)
    {
        return instance;
    }
    /// <summary>
    /// Creator pattern: wraps the native pointer in a new proxy and passes owned through unchanged,
    /// so the proxy constructor alone decides what the flag means. Each call builds a fresh
    /// wrapper, so two calls with the same pointer give two distinct proxy objects.
    /// </summary>
    internal static unsafe object AdvancedLossFactorProxy_AdvancedLossFactor_Creator(AdvancedLossFactor* pNativeObj, bool owned)
    {
        return new AdvancedLossFactorProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Same wrapping as the other creators, here for a BasePoint pointer.
    /// </summary>
    internal static unsafe object BasePointProxy_BasePoint_Creator(BasePoint* pNativeObj, bool owned)
    {
        return new BasePointProxy(pNativeObj, owned);
    }
    internal static unsafe object BasicLossFactorProxy_BasicLossFactor_Creator(BasicLossFactor* pNativeObj, bool owned)
    {
        return new BasicLossFactorProxy(pNativeObj, owned);
    }
    /// <summary>
    /// The managed name Blend and the native name BlendElem differ. This method is what ties the
    /// two types together.
    /// </summary>
    internal static unsafe object BlendProxy_BlendElem_Creator(BlendElem* pNativeObj, bool owned)
    {
        return new BlendProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Stores the native document pointer for managedObj in *nativeObj. On null input, convParam
    /// decides the outcome: with no convParam nothing is written,
    /// SetNativeValueToNullWithoutException stores a zero pointer, and any other option throws.
    /// nativeObj must be a writable address whenever a write happens.
    /// </summary>
    internal static unsafe void ManagedToNativeDocument(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The cast to object makes this a plain reference check and bypasses any equality operator
        // DocumentProxy may define.
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                // A 64-bit zero written through nativeObj gives the caller a null native pointer
                // with no exception raised.
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    // Every option other than the no-exception one counts as a null-argument
                    // error. The exception carries a function identifier (a header path, a number
                    // and the converter name), the argument name, and the parameter's string form.
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 81, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            // Reached only when both managedObj and convParam are null. *nativeObj is not written,
            // so it keeps the value the caller left there.
            return;
        }
        *nativeObj = ((DocumentProxy)managedObj).getNativeObjectAsADocument();
    }
    /// <summary>
    /// Builds a new managed string from the pointer lhb returns for nativeObj. The string
    /// constructor copies characters up to the first zero, so later changes to the native text do
    /// not reach managedObj.
    /// </summary>
    internal static unsafe void NativeToManagedString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(lhb(nativeObj));
    }
    /// <summary>
    /// Reads the first four bytes of the native id as an int and wraps that value. For example, a
    /// native id holding 42 yields new ElementIdProxy(42). Any later bytes of the native struct are
    /// ignored.
    /// </summary>
    internal static unsafe void NativeToManagedElementId(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        int id = *(int*)nativeObj;
        managedObj = new ElementIdProxy(id);
    }
    internal static unsafe void NativeToManagedFolderItemInfo(FolderItemInfo* nativeObj, ref FolderItemInfoProxy managedObj)
    {
        // Passes both arguments to iwe and adds no logic of its own. managedObj is filled by
        // reference there.
        iwe(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Stores cs in the block's first pointer slot before entering, so LeaveCriticalBlock can later
    /// find the same section from the block alone. EnterCriticalSection waits until the calling
    /// thread owns cs. The block pointer is returned so the caller can keep it for the matching
    /// leave.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* instance, _RTL_CRITICAL_SECTION* cs)
    {
        *(_RTL_CRITICAL_SECTION**)instance = cs;
        EnterCriticalSection(cs);
        return instance;
    }
    /// <summary>
    /// Leaves the section that EnterCriticalBlock stored in the block. There must be one such enter
    /// on this block first, and under the Win32 rule each enter needs one leave from the same
    /// thread.
    /// </summary>
    internal static unsafe void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* instance)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)instance);
    }
    /// <summary>
    /// Takes a pointer and does nothing with it: nothing is freed or written.
    /// </summary>
    internal static unsafe void DiscardPointer(void* pointer)
    {
    }
    /// <summary>
    /// Release pattern: lkk is called on every call, then bit 0 of flags decides whether delete
    /// also runs on the storage. For example, flags 1 or 3 runs both steps, while 0 or 2 runs only
    /// lkk. The same address is returned in every case.
    /// </summary>
    internal static unsafe void* ReleaseFolderItemInfo(FolderItemInfo* instance, uint flags)
    {
        lkk(instance);
        // Only the lowest bit is tested, so higher bits in flags change nothing here.
        if ((flags & 1u) != 0u)
        {
            delete((void*)instance);
        }
        return instance;
    }
    internal static unsafe object BrowserOrganizationProxy_BrowserOrganization_Creator(BrowserOrganization* pNativeObj, bool owned)
    {
        // Forwards owned unchanged, like every creator in this class.
        return new BrowserOrganizationProxy(pNativeObj, owned);
    }
    internal static unsafe object CircleLightShapeProxy_CircleLightShape_Creator(CircleLightShape* pNativeObj, bool owned)
    {
        // Wraps a circular light shape pointer in a new proxy on each call.
        return new CircleLightShapeProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Same null policy as ManagedToNativeDocument. For non-null input, the connector element's
    /// native pointer is stored.
    /// </summary>
    internal static unsafe void ManagedToNativeConnectorElement(ConnectorElementProxy managedObj, ConnectorElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    // The function identifier differs from converter to converter, so the
                    // exception shows which conversion rejected the null.
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIConnectorElemProxyTypeConverter.h", 81, "APIConnectorElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ConnectorElementProxy)managedObj).getNativeObjectAsConnectorElem();
    }
    /// <summary>
    /// Converts an edge to its const native pointer under the shared null policy.
    /// </summary>
    internal static unsafe void ManagedToNativeEdge(EdgeProxy managedObj, GEdge** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Both sides are cast to GeometryObjectProxy, so any == operator that type defines decides
        // what counts as null, unlike the (object) reference checks used elsewhere.
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGEdgeProxyTypeConverter.h", 99, "APIGEdgeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((EdgeProxy)managedObj).getNativeObjectAsConstGEdge();
    }
    /// <summary>
    /// The parameter is already a ReferenceProxy, so the pick pointer is read with no cast. Null
    /// handling matches the other converters.
    /// </summary>
    internal static unsafe void ManagedToNativePick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 77, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = managedObj.getNativeObjectAsConstPick();
    }
    internal static unsafe object ConnectorElementProxy_ConnectorElem_Creator(ConnectorElem* pNativeObj, bool owned)
    {
        // Wraps a connector element pointer, the reverse of ManagedToNativeConnectorElement.
        return new ConnectorElementProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Takes the same DocumentProxy as ManagedToNativeDocument but asks it for a
    /// ControlledConstDocAccess pointer instead of an ADocument pointer. The null policy is the
    /// same.
    /// </summary>
    internal static unsafe void ManagedToNativeControlledConstDocAccess(DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h", 42, "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((DocumentProxy)managedObj).getNativeObjectAsControlledConstDocAccess();
    }
    /// <summary>
    /// Curve element converter with the shared three-way null handling.
    /// </summary>
    internal static unsafe void ManagedToNativeCurveElement(CurveElementProxy managedObj, CurveElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICurveElemProxyTypeConverter.h", 81, "APICurveElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((CurveElementProxy)managedObj).getNativeObjectAsCurveElem();
    }
    /// <summary>
    /// Reference point converter. A non-null proxy supplies its native pointer through the getter.
    /// </summary>
    internal static unsafe void ManagedToNativeReferencePoint(ReferencePointProxy managedObj, ReferencePoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIReferencePointProxyTypeConverter.h", 81, "APIReferencePointProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ReferencePointProxy)managedObj).getNativeObjectAsReferencePoint();
    }
    /// <summary>
    /// Same two-step release as ReleaseFolderItemInfo, with lks as the first call and bit 0 of
    /// flags deciding whether delete follows.
    /// </summary>
    internal static unsafe void* ReleaseCurveByPointsUtils(CurveByPointsUtils* instance, uint flags)
    {
        lks(instance);
        if ((flags & 1u) != 0u)
        {
            delete((void*)instance);
        }
        return instance;
    }
    internal static unsafe object CurveElementFilterProxy_CurveElementFilter_Creator(CurveElementFilter* pNativeObj, bool owned)
    {
        // Wraps a curve element filter pointer; owned is forwarded as given.
        return new CurveElementFilterProxy(pNativeObj, owned);
    }
    internal static unsafe object CustomInitialColorProxy_CustomInitialColor_Creator(CustomInitialColor* pNativeObj, bool owned)
    {
        return new CustomInitialColorProxy(pNativeObj, owned);
    }
    /// <summary>
    /// A BoundingBoxXYZProxy supplies a BoundedSpace pointer. The managed and native names differ,
    /// so this mapping is set only by the getter called below.
    /// </summary>
    internal static unsafe void ManagedToNativeBoundedSpace(BoundingBoxXYZProxy managedObj, BoundedSpace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIBoundedSpaceProxyTypeConverter.h", 77, "APIBoundedSpaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((BoundingBoxXYZProxy)managedObj).getNativeObjectAsBoundedSpace();
    }
    /// <summary>
    /// RenderingSettingsProxy maps to a GRenderSettings pointer under the usual null rules.
    /// </summary>
    internal static unsafe void ManagedToNativeRenderSettings(RenderingSettingsProxy managedObj, GRenderSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIGRenderSettingsProxyTypeConverter.h", 85, "APIGRenderSettingsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((RenderingSettingsProxy)managedObj).getNativeObjectAsGRenderSettings();
    }
    internal static unsafe void ManagedToNativeViewOrientation3D(ViewOrientation3DProxy managedObj, ViewOrientation3D** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // There is no object cast here. If ViewOrientation3DProxy or one of its bases defines ==,
        // that operator decides the null check.
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewOrientation3DProxyTypeConverter.h", 72, "APIViewOrientation3DProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ViewOrientation3DProxy)managedObj).getNativeObjectAsViewOrientation3D();
    }
    internal static unsafe object View3DProxy_DBView3d_Creator(DBView3d* pNativeObj, bool owned)
    {
        // Wraps a DBView3d pointer in a View3DProxy.
        return new View3DProxy(pNativeObj, owned);
    }
    internal static unsafe object ViewDraftingProxy_DBViewAnonDrafting_Creator(DBViewAnonDrafting* pNativeObj, bool owned)
    {
        // A ViewDraftingProxy is built from a DBViewAnonDrafting pointer. This method fixes that
        // pairing.
        return new ViewDraftingProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Viewport converter with the shared null policy.
    /// </summary>
    internal static unsafe void ManagedToNativeViewport(ViewportProxy managedObj, Viewport** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIViewportProxyTypeConverter.h", 81, "APIViewportProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ViewportProxy)managedObj).getNativeObjectAsViewport();
    }
    /// <summary>
    /// ViewSheetProxy is created from a DBViewDrafting pointer. The pairing comes from this method,
    /// not from the type names.
    /// </summary>
    internal static unsafe object ViewSheetProxy_DBViewDrafting_Creator(DBViewDrafting* pNativeObj, bool owned)
    {
        return new ViewSheetProxy(pNativeObj, owned);
    }
    internal static unsafe void ManagedToNativePlanViewRange(PlanViewRangeProxy managedObj, PlanViewRange** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Like the 3D orientation converter, this uses == without an object cast, so an operator
        // defined on the proxy type would decide the null check.
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIPlanViewRangeProxyTypeConverter.h", 72, "APIPlanViewRangeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((PlanViewRangeProxy)managedObj).getNativeObjectAsPlanViewRange();
    }
    internal static unsafe object ViewPlanProxy_DBViewPlan_Creator(DBViewPlan* pNativeObj, bool owned)
    {
        return new ViewPlanProxy(pNativeObj, owned);
    }
    /// <summary>
    /// ImageViewProxy wraps a DBViewRendering pointer.
    /// </summary>
    internal static unsafe object ImageViewProxy_DBViewRendering_Creator(DBViewRendering* pNativeObj, bool owned)
    {
        return new ImageViewProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Takes a size and a pointer and does nothing with either.
    /// </summary>
    internal static unsafe void IgnoreSizeAndPointer(ulong size, void* pointer)
    {
    }
    /// <summary>
    /// Unlike the ManagedToNative converters, a null native pointer here gives a null proxy, with
    /// no option check and no exception.
    /// </summary>
    internal static unsafe void NativeToManagedScheduleDefinition(ScheduleSchema* nativeObj, ref ScheduleDefinitionProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            // Wraps with owned set to false. The creators, by contrast, pass on whatever flag
            // their caller gave.
            managedObj = new ScheduleDefinitionProxy(nativeObj, false);
        }
    }
    internal static unsafe void ManagedToNativeViewScheduleExportOptions(ViewScheduleExportOptionsProxy managedObj, ViewScheduleExportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Uses == without an object cast, so any operator the options proxy defines takes part in
        // this null test.
        if (managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewScheduleExportOptionsProxyTypeConverter.h", 72, "APIViewScheduleExportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ViewScheduleExportOptionsProxy)managedObj).getNativeObjectAsViewScheduleExportOptions();
    }
    internal static unsafe object ViewScheduleProxy_DBViewSchedule_Creator(DBViewSchedule* pNativeObj, bool owned)
    {
        // Wraps a schedule view pointer on each call.
        return new ViewScheduleProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Base view converter. Any ViewProxy, whatever its concrete kind, yields a DBView pointer.
    /// </summary>
    internal static unsafe void ManagedToNativeView(ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 81, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ViewProxy)managedObj).getNativeObjectAsDBView();
    }
    internal static unsafe object ViewSectionProxy_DBViewSection_Creator(DBViewSection* pNativeObj, bool owned)
    {
        return new ViewSectionProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Curve geometry converter. It follows the GeometryObjectProxy comparison rule and returns a
    /// const GCurve pointer.
    /// </summary>
    internal static unsafe void ManagedToNativeCurve(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 99, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((CurveProxy)managedObj).getNativeObjectAsConstGCurve();
    }
    /// <summary>
    /// Leader converter with the shared null policy.
    /// </summary>
    internal static unsafe void ManagedToNativeLeader(LeaderProxy managedObj, Leader** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILeaderProxyTypeConverter.h", 81, "APILeaderProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((LeaderProxy)managedObj).getNativeObjectAsLeader();
    }
    internal static unsafe object DatumPlaneProxy_DatumPlane_Creator(DatumPlane* pNativeObj, bool owned)
    {
        // Wraps a datum plane pointer and forwards owned.
        return new DatumPlaneProxy(pNativeObj, owned);
    }
    internal static unsafe object DimensionProxy_Dimension_Creator(Dimension* pNativeObj, bool owned)
    {
        return new DimensionProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Format options converter. The error identifier is built the same way as in the others.
    /// </summary>
    internal static unsafe void ManagedToNativeFormatOptions(FormatOptionsProxy managedObj, FormatOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIFormatOptionsProxyTypeConverter.h", 72, "APIFormatOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((FormatOptionsProxy)managedObj).getNativeObjectAsFormatOptions();
    }
    /// <summary>
    /// DimensionTypeProxy wraps a DimensionStyle pointer. The names differ, and this method is what
    /// pairs them.
    /// </summary>
    internal static unsafe object DimensionTypeProxy_DimensionStyle_Creator(DimensionStyle* pNativeObj, bool owned)
    {
        return new DimensionTypeProxy(pNativeObj, owned);
    }
    internal static unsafe object ElementIntersectsElementFilterProxy_ElementIntersectsElementFilter_Creator(ElementIntersectsElementFilter* pNativeObj, bool owned)
    {
        return new ElementIntersectsElementFilterProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Element converter. A null proxy either zeroes the slot, throws, or leaves the slot as it
    /// was, depending on convParam.
    /// </summary>
    internal static unsafe void ManagedToNativeElement(ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 81, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((ElementProxy)managedObj).getNativeObjectAsElement();
    }
    /// <summary>
    /// SolidProxy maps to a const GBRep pointer, and the null check goes through
    /// GeometryObjectProxy.
    /// </summary>
    internal static unsafe void ManagedToNativeSolid(SolidProxy managedObj, GBRep** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGBRepProxyTypeConverter.h", 99, "APIGBRepProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((SolidProxy)managedObj).getNativeObjectAsConstGBRep();
    }
    internal static unsafe object ElementIntersectsFilterProxy_ElementIntersectsFilter_Creator(ElementIntersectsFilter* pNativeObj, bool owned)
    {
        return new ElementIntersectsFilterProxy(pNativeObj, owned);
    }
    internal static unsafe object ElementIntersectsSolidFilterProxy_ElementIntersectsSolidFilter_Creator(ElementIntersectsSolidFilter* pNativeObj, bool owned)
    {
        return new ElementIntersectsSolidFilterProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Copy and paste options converter. The null handling is the same three-way rule.
    /// </summary>
    internal static unsafe void ManagedToNativeCopyPasteOptions(CopyPasteOptionsProxy managedObj, CopyPasteOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APICopyPasteOptionsProxyTypeConverter.h", 77, "APICopyPasteOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((CopyPasteOptionsProxy)managedObj).getNativeObjectAsCopyPasteOptions();
    }
    /// <summary>
    /// Line geometry converter. The null check goes through GeometryObjectProxy, and the result is
    /// a const GLine pointer.
    /// </summary>
    internal static unsafe void ManagedToNativeLine(LineProxy managedObj, GLine** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if ((object)convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.SetNativeValueToNullWithoutException)
                {
                    *(long*)nativeObj = 0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGLineProxyTypeConverter.h", 99, "APIGLineProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            return;
        }
        *nativeObj = ((LineProxy)managedObj).getNativeObjectAsConstGLine();
    }
    /// <summary>
    /// Same shape as the other release methods, but the first call is lji, and when bit 0 of flags
    /// is set the storage goes to llv instead of delete. The address is returned whatever flags
    /// holds.
    /// </summary>
    internal static unsafe void* ReleasePlane(Plane* instance, uint flags)
    {
        lji(instance);
        if ((flags & 1u) != 0u)
        {
            llv((void*)instance);
        }
        return instance;
    }
}
