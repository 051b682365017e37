// Stand-in for the CAD host's native engine as part 028 (the decompiled proxy layer) names it: the
// native structs and enums, the native functions its Module1/Module_ halves call, and the proxies of
// the host's API layer that no file here defines. Plain declarations with the smallest bodies,
// generated from the build's errors; a native object is the pointer the proxy was given.
using System;
using System.Runtime.InteropServices;

// Namespaces the files import and take nothing from.
namespace Autodesk.Internal.Proxy { }
namespace Autodesk.Revit.DB { }
namespace Autodesk.Revit.Proxy.Geometry { }
namespace Autodesk.Revit.Proxy.Runtime.InteropServices { }
namespace Autodesk.Revit.Proxy.UtilDataTypes { }
namespace Autodesk.Revit.Utility.IO { }
internal unsafe struct ADocument { }
internal unsafe struct ARuntimeClass { }
internal unsafe struct ATL
{
  internal unsafe struct CAtlReleaseManagedClassFactories { }
  /// <summary>
  /// Empty here, while ATL's CComBSTR holds the BSTR it owns and frees it when destroyed.
  /// </summary>
  internal unsafe struct CComBSTR { }
  /// <summary>
  /// Empty here; ATL's CComCriticalSection holds a Win32 critical section that its Lock and Unlock
  /// enter and leave.
  /// </summary>
  internal unsafe struct CComCriticalSection { }
  /// <summary>
  /// Empty here, while ATL's CComVariant is a VARIANT (a type tag and a value union) that it clears
  /// when destroyed.
  /// </summary>
  internal unsafe struct CComVariant { }
  internal unsafe struct CFileTimeSpan { }
  /// <summary>
  /// Empty here; ATL's CHandle holds a Windows handle and closes it when destroyed.
  /// </summary>
  internal unsafe struct CHandle { }
  internal unsafe struct IAtlStringMgr { }
  internal unsafe struct aol { }
}
internal unsafe struct AdvancedLossFactor { }
internal unsafe struct AlternateUnits
{
  internal enum Enum {  }
}
internal class ArgumentNullExceptionProxy : Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy
{
  internal ArgumentNullExceptionProxy(FunctionIdProxy id, string argName, string message = null) : base(id, argName, message) { }
}
internal unsafe struct Atoll { }
internal unsafe struct BasePoint { }
internal unsafe struct BasicLossFactor { }
internal unsafe struct Beacon { }
internal unsafe struct BlendElem { }
internal unsafe struct Bourne { }
internal unsafe struct BrowserOrganization { }
internal unsafe struct CDumpContext { }
internal unsafe struct CircleLightShape { }
internal unsafe struct ColorPreset
{
  internal enum Enum {  }
}
internal unsafe struct ConnectorElem { }
internal unsafe struct ConnectorProfileType
{
  internal enum Enum {  }
}
internal unsafe struct CopyPasteOptions { }
internal unsafe struct CurveByPointsUtils { }
internal unsafe struct CurveElem { }
internal unsafe struct CurveElementFilter { }
internal unsafe struct CurveElementType
{
  internal enum Enum {  }
}
internal unsafe struct CurveLoop { }
internal unsafe struct CurveProjectionType
{
  internal enum Enum {  }
}
internal unsafe struct CustomInitialColor { }
internal unsafe struct DBView { }
internal unsafe struct DBView3d { }
internal unsafe struct DBViewAnonDrafting { }
internal unsafe struct DBViewDrafting { }
internal unsafe struct DBViewPlan { }
internal unsafe struct DBViewRendering { }
internal unsafe struct DBViewSchedule { }
internal unsafe struct DBViewSection { }
internal unsafe struct DatumEnds
{
  internal enum Enum {  }
}
internal unsafe struct DatumExtentType
{
  internal enum Enum {  }
}
internal unsafe struct DatumPlane { }
internal unsafe class DatumPlaneProxy
{
  internal DatumPlaneProxy() { }
  internal DatumPlaneProxy(void* a0, bool a1) { }
}
internal unsafe struct Delta { }
internal unsafe struct DimSegInfo { }
internal unsafe struct Dimension { }
internal unsafe struct DimensionStyle { }
internal unsafe struct DimensionStyleType
{
  internal enum Enum {  }
}
internal unsafe class DimensionTypeProxy
{
  internal DimensionTypeProxy() { }
  internal DimensionTypeProxy(void* a0, bool a1) { }
}
internal unsafe struct DiscardedObjectsHospice
{
  internal unsafe struct CriticalBlock { }
}
internal unsafe struct DuctSystemType
{
  internal enum Enum {  }
}
internal unsafe struct Edge { }
internal unsafe struct ElectricalSystemType
{
  internal enum Enum {  }
}
internal unsafe struct ElementIdPlusIndex { }
internal unsafe struct ElementIntersectsElementFilter { }
internal unsafe class ElementIntersectsElementFilterProxy
{
  internal ElementIntersectsElementFilterProxy() { }
  internal ElementIntersectsElementFilterProxy(void* a0, bool a1) { }
}
internal unsafe struct ElementIntersectsFilter { }
internal unsafe class ElementIntersectsFilterProxy
{
  internal ElementIntersectsFilterProxy() { }
  internal ElementIntersectsFilterProxy(void* a0, bool a1) { }
}
internal unsafe struct ElementIntersectsSolidFilter { }
internal unsafe class ElementIntersectsSolidFilterProxy
{
  internal ElementIntersectsSolidFilterProxy() { }
  internal ElementIntersectsSolidFilterProxy(void* a0, bool a1) { }
}
internal unsafe struct ElementIterationOptions { }
internal unsafe struct ElementType { }
internal unsafe struct Elm { }
internal unsafe struct EoaType { }
internal unsafe struct ExportColumnHeaders
{
  internal enum Enum {  }
}
internal unsafe struct ExportTextQualifier
{
  internal enum Enum {  }
}
internal unsafe struct ExtrusionElem { }
internal unsafe struct FaceSplitter { }
internal unsafe class FaceSplitterProxy
{
  internal FaceSplitterProxy() { }
  internal FaceSplitterProxy(void* a0, bool a1) { }
}
internal unsafe struct FamilyGeomCombination { }
internal unsafe struct FieldLocation { }
internal unsafe struct FilledRegion { }
internal unsafe struct FilledRegionAttributes { }
internal unsafe struct FilledRegionBackground
{
  internal enum Enum {  }
}
internal unsafe class FilledRegionProxy
{
  internal FilledRegionProxy() { }
  internal FilledRegionProxy(void* a0, bool a1) { }
}
internal unsafe class FilledRegionTypeProxy
{
  internal FilledRegionTypeProxy() { }
  internal FilledRegionTypeProxy(void* a0, bool a1) { }
}
internal unsafe struct FolderItemHandle { }
internal unsafe struct FolderItemInfo
{
  internal void Dispose() { }
}
internal unsafe struct FormatOptions { }
internal unsafe struct FormatOptionsHandle { }
internal unsafe struct FreeSlot { }
internal class FunctionIdProxy : Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy
{
  internal FunctionIdProxy(string file, int line, string function) : base(file, line, function) { }
}
internal unsafe struct GArc { }
internal unsafe struct GBRep { }
internal unsafe struct GCurve { }
internal unsafe struct GEdge { }
internal unsafe struct GLine { }
internal unsafe struct GRenderSettings { }
internal unsafe struct GUIDvalue { }
internal unsafe struct GcHandleSlot { }
internal unsafe struct GenSweep { }
internal unsafe struct GeoLocation { }
internal unsafe struct GeoSite { }
internal unsafe class GeomCombinationProxy
{
  internal GeomCombinationProxy() { }
  internal GeomCombinationProxy(void* a0, bool a1) { }
}
internal unsafe struct Geyser { }
internal unsafe struct Grid { }
internal unsafe struct GridAttributes { }
internal unsafe struct GridChain { }
internal unsafe struct Gully { }
internal unsafe struct HandleBlock { }
internal unsafe struct HandleCell { }
internal unsafe struct HemisphericalLightDistribution { }
internal unsafe interface IConnectorBase { }
internal unsafe struct ImageSymbol { }
internal unsafe class ImageTypeProxy
{
  internal ImageTypeProxy() { }
  internal ImageTypeProxy(void* a0, bool a1) { }
}
internal unsafe class ImageViewProxy
{
  internal ImageViewProxy() { }
  internal ImageViewProxy(void* a0, bool a1) { }
}
internal unsafe struct ImportInstance { }
internal unsafe struct IndependentTag { }
internal unsafe class IndependentTagProxy
{
  internal IndependentTagProxy() { }
  internal IndependentTagProxy(void* a0, bool a1) { }
}
internal unsafe struct IndexPlusElementId { }
internal unsafe struct InitialColor { }
internal unsafe struct InitialFluxIntensity { }
internal unsafe struct InitialIlluminanceIntensity { }
internal unsafe struct InitialIntensity { }
internal unsafe struct InitialLuminousIntensity { }
internal unsafe struct InitialWattageIntensity { }
internal unsafe struct InsertableObj { }
internal unsafe class InsertableObjectProxy
{
  internal InsertableObjectProxy() { }
  internal InsertableObjectProxy(void* a0, bool a1) { }
}
internal unsafe struct Instance { }
internal unsafe struct Int64Wrapper { }
internal unsafe struct InteropStructs
{
  internal unsafe struct EmptyRecord { }
  internal unsafe struct NativeMapAllocator { }
  internal unsafe struct NativePointerSlot { }
  internal unsafe struct NativeVectorAllocator { }
  internal unsafe struct NodeAllocator { }
  internal unsafe struct NodeBlockAllocator { }
  internal unsafe struct NodePointerHolder { }
  internal unsafe struct PassThroughRecord { }
  internal unsafe struct StubRecord { }
  internal unsafe struct adf { }
}
internal unsafe struct Isle { }
internal unsafe struct Isthmus { }
internal unsafe struct Leader { }
internal unsafe struct LeaderEndCondition
{
  internal enum Enum {  }
}
internal unsafe struct LeaderOwner { }
internal unsafe struct LeaderShape
{
  internal enum Enum {  }
}
internal unsafe struct Level { }
internal unsafe struct LevelAttributes { }
internal unsafe class LevelProxy
{
  internal LevelProxy() { }
  internal LevelProxy(void* a0, bool a1) { }
}
internal unsafe struct LightDataHandle { }
internal unsafe struct LightDimmingColor
{
  internal enum Enum {  }
}
internal unsafe struct LightDistribution { }
internal unsafe struct LightDistributionStyle
{
  internal enum Enum {  }
}
internal unsafe struct LightFamily { }
internal unsafe struct LightFamilyOwner { }
internal unsafe struct LightGroupManager { }
internal unsafe struct LightGroupManagerOwner { }
internal unsafe struct LightGroupProxy { }
internal unsafe struct LightGroupProxyOwner { }
internal unsafe struct LightShape { }
internal unsafe struct LightShapeStyle
{
  internal enum Enum {  }
}
internal unsafe struct LightType { }
internal unsafe struct LightTypeOwner { }
internal unsafe struct LineAndTextAttrSymbol { }
internal unsafe struct LineLightShape { }
internal unsafe struct LossFactor { }
internal enum ManagedProxyToNativeOption { Default, AllowNull, SetNativeValueToNullWithoutException = AllowNull, MPNO_ToNativeSetNull = AllowNull, UseNull = AllowNull }
internal unsafe class ManagedProxyToNativeParameter
{
  internal ManagedProxyToNativeOption Option;
  internal string ArgName;
}
internal unsafe struct Meadow { }
internal unsafe struct ModelPath { }
internal unsafe partial class Module1
{
  internal static void iqj(void* a0, void* a1) { }
  internal static void mmp(void* a0, void* a1) { }
  internal static void lez(void* a0) { }
  internal static void resetTime(void* a0) { }
  internal static void lex(void* a0, void* a1) { }
  internal static void lew(void* a0) { }
  internal static void lfh(void* a0, void* a1) { }
  internal static void ldy(void* a0, void* a1) { }
  internal static void lfd(void* a0, void* a1) { }
  internal static void lhp(void* a0, void* a1) { }
  internal static void lhq(void* a0) { }
  internal static void lft(void* a0, void* a1) { }
  internal static void ikz(void* a0, void* a1) { }
  internal static void lhr(void* a0) { }
  internal static void CopyConstructMapNode(void* a0, void* a1) { }
  internal static void DestroyVectorNode(void* a0, uint a1) { }
  internal static void IndexPlusElementIdDestructor(void* a0) { }
  internal static void DestroyMapNode(void* a0, uint a1) { }
  internal static void ElementIdPlusIndexDestructor(void* a0) { }
  internal static void ReleaseTreeNodeAllocatorInfo(void* a0) { }
  internal static std.NativeMapNodePointer* idg(void* a0, uint a1, long a2) { return default; }
  internal static std.NativeSetNode* idh(void* a0, uint a1, long a2) { return default; }
  internal static void CopyConstructVectorNode(void* a0, void* a1) { }
  internal static void lea(void* a0, void* a1) { }
  internal static void FreeIndexPlusElementId(void* a0) { }
  internal static void deleteWeakTarget(void* a0, uint a1) { }
  internal static void FreeElementIdPlusIndex(void* a0) { }
  internal static void ino(void* a0, uint a1) { }
  internal static void* getSpotElevationRuntimeClass() { return default; }
  internal static bool dtIsKindOf(void* a0, void* a1) { return default; }
  internal static void* getGeoSiteRuntimeClass() { return default; }
  internal static void CopyConstructIndexPlusElementId(void* a0, void* a1) { }
  internal static void CopyConstructElementIdPlusIndex(void* a0, void* a1) { }
  internal static void lhi(void* a0) { }
  /// <summary>
  /// The C runtime's memmove copies a2 bytes from a1 to a0, correctly even when the two ranges
  /// overlap, and returns a0; here nothing is copied and null comes back.
  /// </summary>
  internal static sbyte* memmove(void* a0, void* a1, ulong a2) { return default; }
  internal static ARuntimeClass* RuntimeClassOfDimension() { return default; }
  internal static bool IsKindOf(void* a0, void* a1) { return default; }
  internal static ARuntimeClass* RuntimeClassOfSpotElevation() { return default; }
  internal static ARuntimeClass* RuntimeClassOfRadialDim() { return default; }
  internal static RevitApplication* getRevitApplication() { return default; }
  internal static void* getDocManager(void* a0) { return default; }
  internal static void pushUnmanagedObjForDeletion(void* a0, void* a1) { }
  internal static bool equal(void* a0, void* a1) { return default; }
  internal static int getHashCode(void* a0) { return default; }
  internal static LightShape* genLightShape(Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy a0) { return default; }
  internal static ARuntimeClass* RuntimeClassOfText3dElem() { return default; }
  internal static LightShape* genLightShape() { return default; }
  /// <summary>
  /// The COM support library's _com_issue_error throws a _com_error carrying the HRESULT a0; here
  /// it returns, so the caller runs on past the failure.
  /// </summary>
  internal static void _com_issue_error(int a0) { }
  /// <summary>
  /// Win32's VariantInit sets the VARIANT at a0 to VT_EMPTY; here its memory is left as it was.
  /// </summary>
  internal static void VariantInit(void* a0) { }
  /// <summary>
  /// Win32's VariantCopy clears the destination a0 and copies a1 into it; here nothing changes and
  /// 0, which is S_OK, is returned, so every copy reports success.
  /// </summary>
  internal static int VariantCopy(void* a0, void* a1) { return default; }
  internal static void* getGeoLocationRuntimeClass() { return default; }
  internal static LossFactor* genAdvancedLossFactor(Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy a0) { return default; }
  internal static LossFactor* genAdvancedLossFactor(double a0, double a1, double a2, double a3, double a4, double a5, double a6) { return default; }
  internal static LossFactor* genAdvancedLossFactor() { return default; }
  internal static void lix(void* a0) { }
  internal static void lii(void* a0) { }
  internal static ARuntimeClass* RuntimeClassOfSketchPlane() { return default; }
  internal static void imv(UVProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static ARuntimeClass* RuntimeClassOfCurveElem() { return default; }
  internal static ARuntimeClass* RuntimeClassOfGCurve() { return default; }
  internal static ARuntimeClass* RuntimeClassOfEdge() { return default; }
  internal static LossFactor* genBasicLossFactor(Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy a0) { return default; }
  internal static ARuntimeClass* RuntimeClassOfGeoSite() { return default; }
  internal static ARuntimeClass* RuntimeClassOfGeoLocation() { return default; }
  internal static void iqk(void* a0, string a1) { }
  /// <summary>
  /// MFC's AfxGetStringManager returns the application's string manager; here it returns null.
  /// </summary>
  internal static ATL.IAtlStringMgr* AfxGetStringManager() { return default; }
  /// <summary>
  /// MFC's AfxThrowMemoryException throws a CMemoryException; here it returns normally, so the
  /// caller goes on as if memory had been found.
  /// </summary>
  internal static void AfxThrowMemoryException() { }
  /// <summary>
  /// MFC's AfxThrowOleException throws a COleException for the status code a0; here it returns, so
  /// no exception reaches the caller.
  /// </summary>
  internal static void AfxThrowOleException(int a0) { }
  internal static LossFactor* genBasicLossFactor() { return default; }
  /// <summary>
  /// Win32's DeleteCriticalSection releases the resources of the lock at a0; here nothing happens.
  /// </summary>
  internal static void DeleteCriticalSection(void* a0) { }
  /// <summary>
  /// Win32's SysStringByteLen returns the byte length of a BSTR, 0 for null; here it is 0 whatever
  /// a0 is.
  /// </summary>
  internal static uint SysStringByteLen(ulong a0) { return default; }
  /// <summary>
  /// Win32's SysAllocStringByteLen allocates a BSTR of a1 bytes, copied from a0 when a0 is not
  /// null; here it returns null, which the real function gives only when memory runs out.
  /// </summary>
  internal static char* SysAllocStringByteLen(void* a0, uint a1) { return default; }
  /// <summary>
  /// The C++/CLI runtime's _atexit_m registers a function to run when the application domain exits;
  /// here the function is dropped and never runs, unlike the _atexit_m of the macro hookup's
  /// runtime glue, which keeps its functions for _exit_callback.
  /// </summary>
  internal static void _atexit_m(void* a0) { }
  /// <summary>
  /// The C++ runtime's __ExceptionPtrCopy copies the exception_ptr at a1 into a0, sharing its
  /// exception; here the target is left as it was.
  /// </summary>
  internal static void __ExceptionPtrCopy(void* a0, void* a1) { }
  internal static char* lhb(void* a0) { return default; }
  internal static void iwe(void* a0, ref Autodesk.Revit.Proxy.DB.FolderItemInfoProxy a1) { }
  /// <summary>
  /// Win32's EnterCriticalSection blocks until the calling thread owns the lock; this one and
  /// LeaveCriticalSection below do nothing, so code they guard gets no mutual exclusion between
  /// threads.
  /// </summary>
  internal static void EnterCriticalSection(void* a0) { }
  internal static void LeaveCriticalSection(void* a0) { }
  internal static void lkk(void* a0) { }
  internal static void lks(void* a0) { }
  internal static void lji(void* a0) { }
  internal static void llv(void* a0) { }
  internal static void mcb(void* a0) { }
  internal static void llu(void* a0) { }
  internal static void mbk(void* a0) { }
  internal static void lly(void* a0) { }
  internal static void llz(void* a0) { }
  internal static void mai(void* a0) { }
  internal static void lmf(void* a0) { }
  internal static void lwq(void* a0) { }
  internal static void lmk(void* a0) { }
  internal static void mke(void* a0) { }
  internal static void jgx(void* a0, ref Autodesk.Revit.Proxy.DB.SchedulableFieldProxy a1) { }
  internal static void lui(void* a0) { }
  internal static void lle(void* a0) { }
  internal static void lss(void* a0) { }
  internal static void llg(void* a0) { }
  internal static void jhh(void* a0, ref Autodesk.Revit.Proxy.DB.ScheduleFilterProxy a1) { }
  internal static void jhm(void* a0, ref Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy a1) { }
  internal static void lrp(void* a0) { }
  internal static void lln(void* a0) { }
  internal static void lpq(void* a0) { }
  internal static void llk(void* a0) { }
  internal static void lmq(void* a0) { }
  internal static void lea(void* a0) { }
  internal static void lkv(void* a0) { }
  internal static void moo(void* a0) { }
  internal static void lkf(void* a0) { }
  internal static void lkh(void* a0) { }
  internal static void lkr(void* a0) { }
  internal static void lkq(void* a0) { }
  internal static void lku(void* a0) { }
  internal static void lkz(void* a0) { }
  internal static void lsz(void* a0) { }
  internal static void llb(void* a0) { }
  internal static ReferenceableClass* lek(void* a0) { return default; }
  internal static void SetLinkTarget(void* a0, void* a1) { }
  internal static CurveByPointsUtils* GetLinkTarget(void* a0) { return default; }
  internal static void lng(void* a0) { }
  internal static void llw(void* a0) { }
  internal static void ClearCurveLoop(void* a0) { }
  internal static void FreeNativeMemory(void* a0) { }
  internal static void ClearPick(void* a0) { }
  internal static void FreePickMemory(void* a0) { }
  internal static void DestroyLightGroup(void* a0) { }
  internal static void ManagedToNativeAdvancedLossFactor(Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ManagedToNativeBasicLossFactor(Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static char* GetStringChars(void* a0) { return default; }
  internal static void ManagedToNativeElementId(Autodesk.Revit.Proxy.DB.ElementIdProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ManagedToNativeCircleLightShape(Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ManagedToNativeCustomInitialColor(Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ManagedToNativeXyz(Autodesk.Revit.Proxy.DB.XYZProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void NativeToManagedRenderSettings(void* a0, ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy a1) { }
  internal static void NativeToManagedViewOrientation3D(void* a0, ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy a1) { }
  internal static void ManagedToNativeString(string a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void NativeToManagedPlanViewRange(void* a0, ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy a1) { }
  internal static void NativeToManagedFormatOptions(void* a0, ref Autodesk.Revit.Proxy.DB.FormatOptionsProxy a1) { }
  internal static void NativeToManagedOutline(void* a0, ref Autodesk.Revit.Proxy.DB.OutlineProxy a1) { }
  internal static void HemisphericalLightDistributionToNative(Autodesk.Revit.Proxy.DB.Lighting.HemisphericalLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void NativeToManagedLinkElementId(void* a0, ref Autodesk.Revit.Proxy.DB.LinkElementIdProxy a1) { }
  internal static void InitialFluxIntensityToNative(Autodesk.Revit.Proxy.DB.Lighting.InitialFluxIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void InitialIlluminanceIntensityToNative(Autodesk.Revit.Proxy.DB.Lighting.InitialIlluminanceIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void InitialLuminousIntensityToNative(Autodesk.Revit.Proxy.DB.Lighting.InitialLuminousIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void InitialWattageIntensityToNative(Autodesk.Revit.Proxy.DB.Lighting.InitialWattageIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void LineLightShapeToNative(Autodesk.Revit.Proxy.DB.Lighting.LineLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void PhotometricWebLightDistributionToNative(Autodesk.Revit.Proxy.DB.Lighting.PhotometricWebLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void PointLightShapeToNative(Autodesk.Revit.Proxy.DB.Lighting.PointLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void PresetInitialColorToNative(Autodesk.Revit.Proxy.DB.Lighting.PresetInitialColorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void RectangleLightShapeToNative(Autodesk.Revit.Proxy.DB.Lighting.RectangleLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ScheduleFieldIdToNative(Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void TableCellStyleFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.TableCellStyleProxy a1) { }
  internal static void SchedulableFieldFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.SchedulableFieldProxy a1) { }
  internal static void ScheduleSortGroupFieldFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.ScheduleSortGroupFieldProxy a1) { }
  internal static void ScheduleFilterFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.ScheduleFilterProxy a1) { }
  internal static void SphericalLightDistributionToNative(Autodesk.Revit.Proxy.DB.Lighting.SphericalLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void SpotLightDistributionToNative(Autodesk.Revit.Proxy.DB.Lighting.SpotLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void ConstructNativeNode(void* a0) { }
  internal static void ResetNativeSentinel(void* a0) { }
  internal static long FindNativeKey(void* a0, void* a1) { return default; }
  internal static std.NativeMapNode* AllocateNativeArray(uint a0, ulong a1, void* a2) { return default; }
  internal static void FreeNative(void* a0) { }
  internal static void AdvancedLossFactorToNative(Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void BasicLossFactorToNative(Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static char* GetAStringChars(void* a0) { return default; }
  internal static void ElementIdToNative(Autodesk.Revit.Proxy.DB.ElementIdProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void CircleLightShapeToNative(Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void CustomInitialColorToNative(Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void XYZToNative(Autodesk.Revit.Proxy.DB.XYZProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void RenderingSettingsFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.RenderingSettingsProxy a1) { }
  internal static void ViewOrientation3DFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy a1) { }
  internal static void AStringToNative(string a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void PlanViewRangeFromNative(void* a0, ref Autodesk.Revit.Proxy.DB.PlanViewRangeProxy a1) { }
  internal static void izo(void* a0, ref Autodesk.Revit.Proxy.DB.FormatOptionsProxy a1) { }
  internal static void jbq(void* a0, ref Autodesk.Revit.Proxy.DB.OutlineProxy a1) { }
  internal static void jbt(Autodesk.Revit.Proxy.DB.Lighting.HemisphericalLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jcc(void* a0, ref Autodesk.Revit.Proxy.DB.LinkElementIdProxy a1) { }
  internal static void jcj(Autodesk.Revit.Proxy.DB.Lighting.InitialFluxIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jcn(Autodesk.Revit.Proxy.DB.Lighting.InitialIlluminanceIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jcv(Autodesk.Revit.Proxy.DB.Lighting.InitialLuminousIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jcz(Autodesk.Revit.Proxy.DB.Lighting.InitialWattageIntensityProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jej(Autodesk.Revit.Proxy.DB.Lighting.LineLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jfb(Autodesk.Revit.Proxy.DB.Lighting.PhotometricWebLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jfp(Autodesk.Revit.Proxy.DB.Lighting.PointLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jfx(Autodesk.Revit.Proxy.DB.Lighting.PresetInitialColorProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jgd(Autodesk.Revit.Proxy.DB.Lighting.RectangleLightShapeProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jha(Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jhb(void* a0, ref Autodesk.Revit.Proxy.DB.TableCellStyleProxy a1) { }
  internal static void jid(Autodesk.Revit.Proxy.DB.Lighting.SphericalLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void jil(Autodesk.Revit.Proxy.DB.Lighting.SpotLightDistributionProxy a0, void* a1, ManagedProxyToNativeParameter a2) { }
  internal static void hpo(void* a0) { }
  internal static void FreeBlock(void* a0) { }
  internal static void DestroyNode(void* a0, int a1) { }
  internal static NativeNodePointer* AllocateBlock(uint a0, int a1, void* a2) { return default; }
  internal static void hre(void* a0, void* a1) { }
  internal static void hqx(void* a0) { }
  internal static NativeTreeNode* hrs(void* a0, uint a1, void* a2) { return default; }
  internal static void leh(void* a0) { }
  internal static void hvk(void* a0, bool a1, int a2) { }
  internal static void leu() { }
  internal static int lfu(void* a0) { return default; }
  internal static void hyq(void* a0) { }
  internal static void hze(void* a0) { }
  internal static void ice(void* a0) { }
  internal static void icf(void* a0) { }
  internal static double putInRange(double v, double lo, double hi, long tol) { double w = hi - lo; return v - Math.Floor((v - lo) / w) * w; }
  internal static double putInRange(double v, double lo, double hi, void* tol) => putInRange(v, lo, hi, 0L);
  internal static void delete(void* p, void* b) { }
  internal static LossFactor* genBasicLossFactor(double a0) { return default; }
  internal static LightShape* genLightShape(double a0) { return default; }
  internal static void @delete(void* a0) { }
  internal static void* getSweptBlendElemRuntimeClass() { return default; }
  internal static void* getBasePointRuntimeClass() { return default; }
  internal static void* getSweepElemRuntimeClass() { return default; }
  internal static void* getGenSweepRuntimeClass() { return default; }
  internal static void* getBlendElemRuntimeClass() { return default; }
  internal static void* getConnectorElemRuntimeClass() { return default; }
  internal static void* getSketchRuntimeClass() { return default; }
  internal static void* getCurveElemRuntimeClass() { return default; }
  internal static void* getExtrusionElemRuntimeClass() { return default; }
  internal static void* getImportInstanceRuntimeClass() { return default; }
  internal static void* getLineAndTextAttrSymbolRuntimeClass() { return default; }
  internal static void* getText3dElemRuntimeClass() { return default; }
  internal static void* getText3dAttrSymbolRuntimeClass() { return default; }
  internal static void* getPath3dRuntimeClass() { return default; }
  internal static void* getRevolutionElemRuntimeClass() { return default; }
  internal static void* getReferencePointRuntimeClass() { return default; }
  internal static void* getProjectInfoRuntimeClass() { return default; }
  internal static void DestroyProxyLink(void* h) { }
  // The text overrides the native dimensions were given, by document, dimension id, segment and field.
  internal static readonly System.Collections.Generic.Dictionary<(IntPtr, IntPtr, int, int), string> dimensionSegmentTextFields = new System.Collections.Generic.Dictionary<(IntPtr, IntPtr, int, int), string>();
  internal static void setDimensionSegmentTextField(ADocument* doc, ElementId* id, int segment, int field, string text) => dimensionSegmentTextFields[((IntPtr)doc, (IntPtr)id, segment, field)] = text;
  internal static void isp() { }
  internal static void* newWeakPointer(void* target) => target;
  internal static void* getWeakPointerTarget(void* weakPtr) => weakPtr;
  /// <summary>
  /// Unlike C++ operator new, which throws std::bad_alloc when memory runs out, this allocates
  /// through Marshal.AllocHGlobal, which throws OutOfMemoryException; as with operator new, the
  /// block's contents are not initialized.
  /// </summary>
  internal static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
  internal static void* @new(ulong size, void* where) => where;
}
internal unsafe partial class Module_
{
  internal static void hre(void* a0) { }
  internal static void delete(void* a0, void* a1) { }
  internal static void kzi(void* a0) { }
  internal static void kqb(void* a0, void* a1) { }
  internal static long lnk(long a0) { return default; }
  internal static void kqd(void* a0, void* a1) { }
  internal static void lez(void* a0) { }
  /// <summary>
  /// C++ operator delete frees the block at a0; here it does nothing.
  /// </summary>
  internal static void delete(void* a0) { }
  internal static void kqe(void* a0, void* a1) { }
  internal static void kqt(void* a0, void* a1) { }
  internal static void lku(void* a0) { }
  internal static void kqu(void* a0, void* a1) { }
  internal static void kqh(void* a0, void* a1) { }
  internal static void kqi(void* a0, void* a1) { }
  internal static void kqj(void* a0, void* a1) { }
  internal static void kqk(void* a0, void* a1) { }
  internal static void kql(void* a0, void* a1) { }
  internal static void mcb(void* a0) { }
  internal static void llu(void* a0) { }
  internal static void kqv(void* a0, void* a1) { }
  internal static bool kpi(void* a0, void* a1) { return default; }
  internal static void mbk(void* a0) { }
  internal static void mai(void* a0) { }
  internal static void lly(void* a0) { }
  internal static void kqw(void* a0, void* a1) { }
  internal static uint kub(void* a0) { return default; }
  /// <summary>
  /// As with Module1's memmove, nothing is copied and null is returned, while the C runtime's
  /// memmove copies a2 bytes from a1 to a0 and returns a0.
  /// </summary>
  internal static sbyte* memmove(void* a0, void* a1, ulong a2) { return default; }
  internal static void izi(void* a0, ref Autodesk.Revit.Proxy.DB.LeaderProxy a1) { }
  internal static void jcf(void* a0, ref Autodesk.Revit.Proxy.DB.Lighting.InitialColorProxy a1) { }
  internal static void jcr(void* a0, ref Autodesk.Revit.Proxy.DB.Lighting.InitialIntensityProxy a1) { }
  internal static void jdp(void* a0, ref Autodesk.Revit.Proxy.DB.Lighting.LightDistributionProxy a1) { }
  internal static void jea(void* a0, ref Autodesk.Revit.Proxy.DB.Lighting.LightShapeProxy a1) { }
  internal static void jee(void* a0, ref Autodesk.Revit.Proxy.DB.Lighting.LossFactorProxy a1) { }
  internal static void jfl(void* a0, ref Autodesk.Revit.Proxy.DB.ModelPathProxy a1) { }
  internal static void jah(void* a0, ref Autodesk.Revit.Proxy.DB.PlaneProxy a1) { }
  internal static NativeTreeNode* kyy(void* a0, void* a1) { return default; }
  internal static void kxs(void* a0) { }
  internal static void kxt(void* a0) { }
  internal static void* @new(ulong size, void* where) => where;
}
internal unsafe struct MultiReferenceAnnotation { }
internal unsafe struct MultiReferenceAnnotationOptions { }
internal unsafe class MultiReferenceAnnotationProxy
{
  internal MultiReferenceAnnotationProxy() { }
  internal MultiReferenceAnnotationProxy(void* a0, bool a1) { }
}
internal unsafe struct MultiReferenceAnnotationType { }
internal unsafe class MultiSegmentGridProxy
{
  internal MultiSegmentGridProxy() { }
  internal MultiSegmentGridProxy(void* a0, bool a1) { }
}
internal unsafe struct NativeAllocatorA { }
internal unsafe struct NativeAllocatorB { }
internal unsafe struct NativeAllocatorOwnerA { }
internal unsafe struct NativeAllocatorOwnerB { }
internal unsafe struct NativeCurveLoopHandle { }
internal unsafe struct NativeFieldLocationRef { }
internal unsafe struct NativeHandle { }
internal unsafe struct NativeHandleA { }
internal unsafe struct NativeHandleSlot { }
internal unsafe struct NativeHandleValue { }
internal unsafe struct NativeLongValue { }
internal unsafe struct NativeMapAllocator { }
internal unsafe struct NativeMapBase { }
internal unsafe struct NativeMapHeader { }
internal unsafe struct NativeMapNode { }
internal unsafe struct NativeMapNodeList { }
internal unsafe struct NativeMapNodePointer { }
internal unsafe struct NativeMapSentinel { }
internal unsafe struct NativeMapSlot { }
internal unsafe struct NativeNodePointer { }
internal unsafe struct NativeNullCheckHandleBca { }
internal unsafe struct NativeNullCheckHandleBcw { }
internal unsafe struct NativeNullCheckHandleGa { }
internal unsafe struct NativePointerRef { }
internal unsafe struct NativePointerSlot { }
internal unsafe struct NativeProxyHandleBak { }
internal unsafe struct NativeProxyHandleBal { }
internal unsafe struct NativeProxyHandleBam { }
internal unsafe struct NativeProxyHandleBan { }
internal unsafe struct NativeProxyHandleBao { }
internal unsafe struct NativeProxyHandleBap { }
internal unsafe struct NativeProxyHandleBaq { }
internal unsafe struct NativeProxyHandleBar { }
internal unsafe struct NativeProxyHandleBas { }
internal unsafe struct NativeProxyHandleBat { }
internal unsafe struct NativeProxyHandleBau { }
internal unsafe struct NativeProxyHandleBaw { }
internal unsafe struct NativeRuntimeErrorBase { }
internal unsafe struct NativeSetBase { }
internal unsafe struct NativeSetHeader { }
internal unsafe struct NativeSetNode { }
internal unsafe struct NativeSetNodeList { }
internal unsafe struct NativeSetSentinel { }
internal unsafe struct NativeSizedBlock { }
internal unsafe struct NativeSourceHandle { }
internal unsafe struct NativeSourceRef { }
internal unsafe struct NativeStringAllocator { }
internal unsafe struct NativeStringAllocatorB { }
internal unsafe struct NativeStringBase { }
internal unsafe struct NativeStringOwner { }
internal unsafe struct NativeTagAllocator { }
internal unsafe struct NativeTreeBase { }
internal unsafe struct NativeTreeHeader { }
internal unsafe struct NativeTreeIterator { }
internal unsafe struct NativeTreeLink { }
internal unsafe struct NativeTreeLinkOwner { }
internal unsafe struct NativeTreeNode { }
internal unsafe struct NativeTreeNodeList { }
internal unsafe struct NativeTreeSentinel { }
internal unsafe struct NativeTreeSet { }
internal unsafe struct NativeVectorAllocator { }
internal unsafe struct NativeVectorAllocatorA { }
internal unsafe struct NativeVectorNode { }
internal unsafe struct NativeVectorSlot { }
internal unsafe struct NativeWeakPointer { }
internal unsafe struct Nimbus { }
internal unsafe struct NodeAllocator { }
internal unsafe struct Orchard { }
internal unsafe struct Outline { }
internal unsafe struct Path3d { }
internal unsafe struct PendingSlot { }
internal unsafe struct PhotometricWebLightDistribution { }
internal unsafe struct Pick { }
internal unsafe struct PickOwner { }
internal unsafe struct PipeSystemType
{
  internal enum Enum {  }
}
internal unsafe struct PlanViewPlane
{
  internal enum Enum {  }
}
internal unsafe struct PlanViewRange { }
internal unsafe struct PlanViewRangeError
{
  internal enum Enum {  }
}
internal unsafe struct Plane { }
internal unsafe struct PlaneOwner { }
internal unsafe struct PlaneRef { }
internal unsafe struct PointCloudColorEncoding
{
  internal enum Enum {  }
}
internal unsafe struct PointCloudFilter { }
internal unsafe struct PointCloudFoundStatus
{
  internal enum Enum {  }
}
internal unsafe struct PointCloudInstance { }
internal unsafe class PointCloudInstanceProxy
{
  internal PointCloudInstanceProxy() { }
  internal PointCloudInstanceProxy(void* a0, bool a1) { }
}
internal unsafe struct PointCloudType { }
internal unsafe class PointCloudTypeProxy
{
  internal PointCloudTypeProxy() { }
  internal PointCloudTypeProxy(void* a0, bool a1) { }
}
internal unsafe struct PointCollection { }
internal unsafe struct PointLightShape { }
internal unsafe struct PointLocationOnCurve
{
  internal void Dispose() { }
}
internal unsafe struct PointOnCurveMeasureFrom
{
  internal enum Enum {  }
}
internal unsafe struct PointOnCurveMeasurementType
{
  internal enum Enum {  }
}
internal unsafe struct PointRelativeToPointData { }
internal unsafe struct PolymorphicBase { }
internal unsafe struct PresetInitialColor { }
internal unsafe struct Prism { }
internal unsafe struct PrivateReferenceCount { }
internal unsafe struct ProjPt { }
internal unsafe struct ProjectInfo { }
internal unsafe struct ProxyLinkA { }
internal unsafe struct ProxyLinkB { }
internal unsafe struct ProxyLinkHolder { }
internal unsafe struct ProxyObject { }
internal unsafe struct Pylon { }
internal unsafe struct RadialDim { }
internal unsafe struct RectangleLightShape { }
internal unsafe struct RefPlane { }
internal unsafe struct ReferenceCount { }
internal unsafe struct ReferencePoint { }
internal unsafe struct RenderSettingsHandle { }
internal unsafe struct ReservedSlot { }
internal unsafe struct RevisionCloud { }
internal unsafe struct RevolutionElem { }
internal unsafe struct Ridge { }
internal unsafe struct RvtLinkInstance { }
internal unsafe struct SchedulableField
{
  internal void Dispose() { }
}
internal unsafe struct ScheduleField { }
internal unsafe struct ScheduleFieldId { }
internal unsafe struct ScheduleFieldType
{
  internal enum Enum {  }
}
internal unsafe struct ScheduleFilter { }
internal unsafe struct ScheduleFilterType
{
  internal enum Enum {  }
}
internal unsafe struct ScheduleHeadingOrientation
{
  internal enum Enum {  }
}
internal unsafe struct ScheduleHorizontalAlignment
{
  internal enum Enum {  }
}
internal unsafe struct ScheduleInstance { }
internal unsafe struct ScheduleSchema { }
internal unsafe struct ScheduleSortGroupField { }
internal unsafe struct ScheduleSortOrder
{
  internal enum Enum {  }
}
internal unsafe struct SelectionFilterAction
{
  internal enum Enum {  }
}
internal unsafe struct Sketch { }
internal unsafe struct SketchPlane { }
internal unsafe struct SortingOrder
{
  internal enum Enum {  }
}
internal unsafe struct Sound { }
internal unsafe struct SpatialElementCalculationLocation { }
internal unsafe struct SpatialElementCalculationPoint { }
internal unsafe struct SpatialElementFromToCalculationPoints { }
internal unsafe struct SphericalLightDistribution { }
internal unsafe struct SpotElevation { }
internal unsafe struct SpotElevationStyle { }
internal unsafe struct SpotLightDistribution { }
internal unsafe struct Spruce { }
internal unsafe struct StdEmptyWrapper { }
internal unsafe struct StdValueWrapper { }
internal unsafe struct StringOwner { }
internal unsafe struct StringRefHandle { }
internal unsafe struct Summit { }
internal unsafe struct SweepElem { }
internal unsafe struct SweptBlendElem { }
internal unsafe struct SystemClassification
{
  internal enum Enum {  }
}
internal unsafe struct TableCellStyle { }
internal unsafe struct TagOrientation
{
  internal enum Enum {  }
}
internal unsafe struct Text3dAttrSymbol { }
internal unsafe struct Text3dElem { }
internal unsafe struct Thicket { }
internal unsafe struct ThreadSafeReferenceCount { }
internal unsafe struct Tor { }
internal unsafe struct TreeNodeAllocator
{
  internal unsafe struct info { }
}
internal unsafe struct TreeNodeHandle { }
internal unsafe struct Trf { }
internal unsafe struct UV { }
internal unsafe struct UVInitGarbage { }
internal unsafe class UVProxy { }
internal unsafe struct UncheckedReferenceCount { }
internal unsafe struct UnderlayOrientation
{
  internal enum Enum {  }
}
internal unsafe struct UnitType
{
  internal enum Enum {  }
}
internal unsafe struct Upland { }
internal unsafe struct Vale { }
internal unsafe struct Valley { }
internal unsafe class View3DProxy
{
  internal View3DProxy() { }
  internal View3DProxy(void* a0, bool a1) { }
}
internal unsafe class ViewDraftingProxy
{
  internal ViewDraftingProxy() { }
  internal ViewDraftingProxy(void* a0, bool a1) { }
}
internal unsafe struct ViewOrientation3D { }
internal unsafe class ViewPlanProxy
{
  internal ViewPlanProxy() { }
  internal ViewPlanProxy(void* a0, bool a1) { }
}
internal unsafe struct ViewScheduleExportOptions { }
internal unsafe class ViewScheduleProxy
{
  internal ViewScheduleProxy() { }
  internal ViewScheduleProxy(void* a0, bool a1) { }
}
internal unsafe class ViewSectionProxy
{
  internal ViewSectionProxy() { }
  internal ViewSectionProxy(void* a0, bool a1) { }
}
internal unsafe class ViewSheetProxy
{
  internal ViewSheetProxy() { }
  internal ViewSheetProxy(void* a0, bool a1) { }
}
internal unsafe struct ViewSlot { }
internal unsafe struct Viewport { }
internal unsafe struct ViewportRotation
{
  internal enum Enum {  }
}
internal unsafe struct WeakTarget { }
internal unsafe struct WeakTargetB { }
internal unsafe struct WeakTargetC { }
internal unsafe struct Willow { }
internal unsafe struct XYZ { }
internal unsafe struct XYZInitGarbage { }
internal unsafe struct ZeroSlot { }
/// <summary>
/// Empty here, while Win32's RTL_CRITICAL_SECTION holds the lock's debug info, lock and recursion
/// counts, owning thread, semaphore and spin count, so its size differs.
/// </summary>
internal unsafe struct _RTL_CRITICAL_SECTION { }
internal unsafe struct _api_proxytype_tag_acolor { }
internal unsafe struct _api_proxytype_tag_astring { }
internal unsafe struct _api_proxytype_tag_elementid { }
internal unsafe struct _api_proxytype_tag_enum { }
internal unsafe struct _api_proxytype_tag_hostorlinkelementid { }
internal unsafe struct _api_proxytype_tag_implicit { }
internal unsafe struct _api_proxytype_tag_owner { }
internal unsafe struct _api_proxytype_tag_refclass { }
internal unsafe struct _api_proxytype_tag_schedulefieldid { }
internal unsafe struct _api_proxytype_tag_uv { }
internal unsafe struct _api_proxytype_tag_xyz { }
/// <summary>
/// Empty here; the COM support library's _variant_t wraps a VARIANT and clears it when destroyed.
/// </summary>
internal unsafe struct _variant_t { }
internal unsafe struct aas { }
internal unsafe struct aav { }
internal unsafe struct abp { }
internal unsafe struct abu { }
internal unsafe struct ahu { }
internal unsafe struct anc { }
internal unsafe struct bbt { }
internal unsafe struct bcv { }
internal unsafe struct bdt { }
internal unsafe struct bdz { }
internal unsafe struct bea { }
internal unsafe struct beb { }
internal unsafe struct bej { }
internal unsafe struct bep { }
internal unsafe struct beq { }
internal unsafe struct bet { }
internal unsafe struct bfk { }
internal unsafe struct bfl { }
internal unsafe struct bfm { }
internal unsafe struct bfp { }
internal unsafe struct bfq { }
internal unsafe struct bgh { }
internal unsafe struct bgn { }
internal unsafe struct bgy { }
internal unsafe struct bhb { }
internal unsafe struct bhi { }
internal unsafe struct bhj { }
internal unsafe struct bhk { }
internal unsafe struct bhl { }
internal unsafe struct bhm { }
internal unsafe struct bhn { }
internal unsafe struct bho { }
internal unsafe struct bhp { }
internal unsafe struct bia { }
internal unsafe struct bib { }
internal unsafe struct bid { }
internal unsafe struct bij { }
internal unsafe struct biw { }
internal unsafe struct bix { }
internal unsafe struct biy { }
internal unsafe struct biz { }
internal unsafe struct bjm { }
internal unsafe struct bjn { }
internal unsafe struct bjp { }
internal unsafe struct bjs { }
internal unsafe struct bjt { }
internal unsafe struct bjz { }
internal unsafe struct bka { }
internal unsafe struct bky { }
internal unsafe struct bmt { }
internal unsafe struct bmu { }
internal unsafe struct crs
{
  internal unsafe struct aab { }
  internal unsafe struct adf { }
  internal unsafe struct alj { }
  internal unsafe struct tw { }
  internal unsafe struct tz { }
  internal unsafe struct zg { }
  internal unsafe struct zt { }
}
internal unsafe struct dh { }
internal unsafe struct ds { }
internal unsafe struct dt { }
internal unsafe struct fm { }
internal unsafe struct nr { }
internal unsafe struct qd { }
internal unsafe struct rz { }
internal unsafe struct std70
{
  internal unsafe struct bmv { }
  internal unsafe struct bnf { }
  internal unsafe struct bng { }
  internal unsafe struct bnh { }
  internal unsafe struct bni { }
  internal unsafe struct bnk { }
  internal unsafe struct bnl { }
  internal unsafe struct bnm { }
  internal unsafe struct bnn { }
  internal unsafe struct bno { }
  internal unsafe struct bnp { }
  internal unsafe struct bns { }
}
/// <summary>
/// Empty here, while the COM VARIANT (tagVARIANT) holds a type tag, vt, and a value union.
/// </summary>
internal unsafe struct tagVARIANT { }
internal unsafe struct ur { }
namespace Autodesk.Revit.Proxy.Creation
{
  internal unsafe class UVProxy { }
  internal unsafe class ViewPlanProxy { }
}
namespace Autodesk.Revit.Proxy.DB
{
  internal enum AlternateUnitsProxy {  }
  internal unsafe class ArcProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
  {
    internal GArc* getNativeObjectAsConstGArc() { return default; }
  }
  internal unsafe class BoundingBoxXYZProxy
  {
    internal BoundedSpace* getNativeObjectAsBoundedSpace() { return default; }
  }
  internal unsafe class ColorProxy
  {
    internal ColorProxy() { }
    internal ColorProxy(uint a0) { }
    internal uint getAColor() { return default; }
  }
  internal unsafe class CombinableElementProxy : Autodesk.Revit.Proxy.DB.ElementProxy
  {
    internal CombinableElementProxy() { }
    internal CombinableElementProxy(void* a0, bool a1) : base(a0, a1) { }
    internal CombinableElementProxy(void* a0) : base(a0) { }
    internal CombinableElementProxy(ControlledDocAccess* a0, ElementId* a1) : base(a0, a1) { }
  }
  internal enum ConnectorProfileTypeProxy {  }
  internal unsafe class CopyPasteOptionsProxy
  {
    internal CopyPasteOptions* getNativeObjectAsCopyPasteOptions() { return default; }
  }
  internal enum CurveElementTypeProxy {  }
  internal unsafe class CurveLoopProxy
  {
    internal CurveLoop* getNativeObjectAsCurveLoop() { return default; }
  }
  internal enum CurveProjectionTypeProxy {  }
  internal unsafe class CurveProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
  {
    internal GCurve* getNativeObjectAsConstGCurve() { return default; }
  }
  internal enum DatumEndsProxy {  }
  internal enum DatumExtentTypeProxy {  }
  internal enum DimensionStyleTypeProxy {  }
  internal unsafe partial class DocumentProxy
  {
    internal ADocument* getADocument() { return default; }
    internal ADocument* getNativeObjectAsADocument() { return default; }
    internal ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess() { return default; }
  }
  internal unsafe class EdgeProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
  {
    internal GEdge* getNativeObjectAsConstGEdge() { return default; }
  }
  internal unsafe class ElementIdProxy
  {
    internal ElementIdProxy() { }
    internal ElementIdProxy(int a0) { }
  }
  internal unsafe class ElementSlowFilterProxy
  {
    internal ElementSlowFilterProxy() { }
    internal ElementSlowFilterProxy(void* a0, bool a1) { }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { }
  }
  internal enum ExportColumnHeadersProxy {  }
  internal enum ExportTextQualifierProxy {  }
  internal enum FilledRegionBackgroundProxy {  }
  internal unsafe class FormatOptionsProxy
  {
    internal FormatOptions* getNativeObjectAsFormatOptions() { return default; }
  }
  internal unsafe class GeometryObjectProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy { }
  internal unsafe class GridProxy
  {
    internal GridProxy() { }
    internal Grid* getNativeObjectAsGrid() { return default; }
    internal GridProxy(void* a0, bool a1) { }
  }
  internal enum LeaderEndConditionProxy {  }
  internal unsafe class LeaderProxy
  {
    internal LeaderProxy() { }
    internal Leader* getNativeObjectAsLeader() { return default; }
    internal LeaderProxy(void* a0, bool a1) { }
    internal LeaderProxy(void* a0, ElementId* a1) { }
  }
  internal enum LeaderShapeProxy {  }
  internal unsafe class LineProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
  {
    internal GLine* getNativeObjectAsConstGLine() { return default; }
  }
  internal unsafe class LinkElementIdProxy { }
  internal enum MEPSystemClassificationProxy {  }
  internal unsafe class ModelPathProxy { }
  internal unsafe class MultiReferenceAnnotationOptionsProxy
  {
    internal MultiReferenceAnnotationOptions* getNativeObjectAsMultiReferenceAnnotationOptions() { return default; }
  }
  internal unsafe class MultiReferenceAnnotationTypeProxy
  {
    internal MultiReferenceAnnotationTypeProxy() { }
    internal MultiReferenceAnnotationType* getNativeObjectAsMultiReferenceAnnotationType() { return default; }
    internal MultiReferenceAnnotationTypeProxy(void* a0, bool a1) { }
  }
  internal unsafe class OutlineProxy { }
  internal enum PlanViewPlaneProxy {  }
  internal unsafe class PlanViewRangeProxy
  {
    internal PlanViewRange* getNativeObjectAsPlanViewRange() { return default; }
  }
  internal unsafe class PlaneProxy
  {
    internal Plane* getNativeObjectAsPlane() { return default; }
  }
  internal enum PointCloudFoundStatusProxy {  }
  internal enum PointOnCurveMeasureFromProxy {  }
  internal enum PointOnCurveMeasurementTypeProxy {  }
  internal unsafe class ReferencePlaneProxy
  {
    internal ReferencePlaneProxy() { }
    internal ReferencePlaneProxy(void* a0, bool a1) { }
  }
  internal unsafe class ReferenceProxy
  {
    internal Pick* getNativeObjectAsConstPick() { return default; }
  }
  internal unsafe class RenderingSettingsProxy
  {
    internal GRenderSettings* getNativeObjectAsGRenderSettings() { return default; }
  }
  internal unsafe class RevisionCloudProxy
  {
    internal RevisionCloudProxy() { }
    internal RevisionCloudProxy(void* a0, bool a1) { }
  }
  internal unsafe class RevitLinkInstanceProxy
  {
    internal RevitLinkInstanceProxy() { }
    internal RevitLinkInstanceProxy(void* a0, bool a1) { }
  }
  internal unsafe class ScheduleDefinitionProxy
  {
    internal ScheduleDefinitionProxy() { }
    internal ScheduleDefinitionProxy(void* a0, bool a1) { }
  }
  internal unsafe class ScheduleFieldProxy
  {
    internal ScheduleFieldProxy() { }
    internal ScheduleFieldProxy(void* a0, bool a1) { }
  }
  internal enum ScheduleFieldTypeProxy {  }
  internal unsafe class ScheduleFilterProxy
  {
    internal ScheduleFilter* getNativeObjectAsScheduleFilter() { return default; }
  }
  internal enum ScheduleFilterTypeProxy {  }
  internal enum ScheduleHeadingOrientationProxy {  }
  internal enum ScheduleHorizontalAlignmentProxy {  }
  internal unsafe class ScheduleSheetInstanceProxy
  {
    internal ScheduleSheetInstanceProxy() { }
    internal ScheduleSheetInstanceProxy(void* a0, bool a1) { }
  }
  internal unsafe class ScheduleSortGroupFieldProxy
  {
    internal ScheduleSortGroupField* getNativeObjectAsScheduleSortGroupField() { return default; }
  }
  internal enum ScheduleSortOrderProxy {  }
  internal enum SelectionFilterActionProxy {  }
  internal unsafe class SketchBaseProxy : Autodesk.Revit.Proxy.DB.ElementProxy
  {
    internal SketchBaseProxy() { }
    internal SketchBaseProxy(void* a0, bool a1) : base(a0, a1) { }
    internal SketchBaseProxy(void* a0) : base(a0) { }
    internal SketchBaseProxy(ControlledDocAccess* a0, ElementId* a1) : base(a0, a1) { }
  }
  internal unsafe class SketchPlaneProxy
  {
    internal SketchPlaneProxy() { }
    internal SketchPlaneProxy(void* a0, bool a1) { }
  }
  internal unsafe class SolidProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
  {
    internal GBRep* getNativeObjectAsConstGBRep() { return default; }
  }
  internal enum SortingOrderProxy {  }
  internal unsafe class SpatialElementCalculationLocationProxy
  {
    internal SpatialElementCalculationLocationProxy() { }
    internal SpatialElementCalculationLocationProxy(void* a0, bool a1) { }
  }
  internal unsafe class SpatialElementCalculationPointProxy
  {
    internal SpatialElementCalculationPointProxy() { }
    internal SpatialElementCalculationPointProxy(void* a0, bool a1) { }
  }
  internal unsafe class SpatialElementFromToCalculationPointsProxy
  {
    internal SpatialElementFromToCalculationPointsProxy() { }
    internal SpatialElementFromToCalculationPointsProxy(void* a0, bool a1) { }
  }
  internal unsafe class SpotDimensionTypeProxy
  {
    internal SpotDimensionTypeProxy() { }
    internal SpotDimensionTypeProxy(void* a0, bool a1) { }
  }
  internal unsafe class TableCellStyleProxy
  {
    internal TableCellStyle* getNativeObjectAsTableCellStyle() { return default; }
  }
  internal enum TagOrientationProxy {  }
  internal unsafe class TransformProxy
  {
    internal Trf* getNativeObjectAsTrf() { return default; }
  }
  internal enum UnderlayOrientationProxy {  }
  internal enum UnitTypeProxy {  }
  internal unsafe class ViewOrientation3DProxy
  {
    internal ViewOrientation3D* getNativeObjectAsViewOrientation3D() { return default; }
  }
  internal unsafe class ViewProxy
  {
    internal DBView* getNativeObjectAsDBView() { return default; }
  }
  internal unsafe class ViewScheduleExportOptionsProxy
  {
    internal ViewScheduleExportOptions* getNativeObjectAsViewScheduleExportOptions() { return default; }
  }
  internal unsafe class ViewportProxy
  {
    internal Viewport* getNativeObjectAsViewport() { return default; }
  }
  internal enum ViewportRotationProxy {  }
  internal unsafe class XYZProxy { }
}
namespace Autodesk.Revit.Proxy.DB.Electrical
{
  internal enum ElectricalSystemTypeProxy {  }
}
namespace Autodesk.Revit.Proxy.DB.Lighting
{
  internal enum ColorPresetProxy {  }
  internal unsafe class CustomInitialColorProxy
  {
    internal CustomInitialColorProxy() { }
    internal CustomInitialColorProxy(void* a0, bool a1) { }
  }
  internal unsafe class HemisphericalLightDistributionProxy
  {
    internal HemisphericalLightDistributionProxy() { }
    internal HemisphericalLightDistributionProxy(void* a0, bool a1) { }
  }
  internal unsafe class InitialFluxIntensityProxy
  {
    internal InitialFluxIntensityProxy() { }
    internal InitialFluxIntensityProxy(void* a0, bool a1) { }
  }
  internal unsafe class InitialIlluminanceIntensityProxy
  {
    internal InitialIlluminanceIntensityProxy() { }
    internal InitialIlluminanceIntensityProxy(void* a0, bool a1) { }
  }
  internal unsafe class InitialIntensityProxy
  {
    internal InitialIntensityProxy() { }
    internal InitialIntensity* getNativeObjectAsInitialIntensity() { return default; }
    internal InitialIntensityProxy(void* a0, bool a1) { }
  }
  internal unsafe class InitialLuminousIntensityProxy
  {
    internal InitialLuminousIntensityProxy() { }
    internal InitialLuminousIntensityProxy(void* a0, bool a1) { }
  }
  internal unsafe class InitialWattageIntensityProxy
  {
    internal InitialWattageIntensityProxy() { }
    internal InitialWattageIntensityProxy(void* a0, bool a1) { }
  }
  internal enum LightDimmingColorProxy {  }
  internal unsafe class LightDistributionProxy
  {
    internal LightDistributionProxy() { }
    internal LightDistribution* getNativeObjectAsLightDistribution() { return default; }
    internal LightDistributionProxy(void* a0, bool a1) { }
  }
  internal enum LightDistributionStyleProxy {  }
  internal unsafe class LightFamilyProxy
  {
    internal LightFamilyProxy() { }
    internal LightFamilyProxy(void* a0, bool a1) { }
  }
  internal unsafe class LightGroupManagerProxy
  {
    internal LightGroupManagerProxy() { }
    internal LightGroupManagerProxy(void* a0, bool a1) { }
  }
  internal unsafe class LightGroupProxy
  {
    internal LightGroupProxy() { }
    internal LightGroupProxy(void* a0, bool a1) { }
  }
  internal enum LightShapeStyleProxy {  }
  internal unsafe class LightTypeProxy
  {
    internal LightTypeProxy() { }
    internal LightTypeProxy(void* a0, bool a1) { }
  }
  internal unsafe class LineLightShapeProxy
  {
    internal LineLightShapeProxy() { }
    internal LineLightShapeProxy(void* a0, bool a1) { }
  }
  internal unsafe class PhotometricWebLightDistributionProxy
  {
    internal PhotometricWebLightDistributionProxy() { }
    internal PhotometricWebLightDistributionProxy(void* a0, bool a1) { }
  }
  internal unsafe class PointLightShapeProxy
  {
    internal PointLightShapeProxy() { }
    internal PointLightShapeProxy(void* a0, bool a1) { }
  }
  internal unsafe class PresetInitialColorProxy
  {
    internal PresetInitialColorProxy() { }
    internal PresetInitialColorProxy(void* a0, bool a1) { }
  }
  internal unsafe class RectangleLightShapeProxy
  {
    internal RectangleLightShapeProxy() { }
    internal RectangleLightShapeProxy(void* a0, bool a1) { }
  }
  internal unsafe class SphericalLightDistributionProxy
  {
    internal SphericalLightDistributionProxy() { }
    internal SphericalLightDistributionProxy(void* a0, bool a1) { }
  }
  internal unsafe class SpotLightDistributionProxy
  {
    internal SpotLightDistributionProxy() { }
    internal SpotLightDistributionProxy(void* a0, bool a1) { }
  }
}
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
  internal enum DuctSystemTypeProxy {  }
}
namespace Autodesk.Revit.Proxy.DB.Plumbing
{
  internal enum PipeSystemTypeProxy {  }
}
namespace Autodesk.Revit.Proxy.DB.PointClouds
{
  internal enum PointCloudColorEncodingProxy {  }
  internal unsafe class PointCloudFilterProxy
  {
    internal PointCloudFilter* getNativeObjectAsPointCloudFilter() { return default; }
  }
}
namespace std
{
  internal unsafe struct NativeAllocatorOwnerA { }
  internal unsafe struct NativeAllocatorOwnerB { }
  internal unsafe struct NativeComparerHolder { }
  internal unsafe struct NativeKeyComparer { }
  internal unsafe struct NativeMapBase { }
  internal unsafe struct NativeMapConstIterator { }
  internal unsafe struct NativeMapIterator { }
  internal unsafe struct NativeMapLink { }
  internal unsafe struct NativeMapNode { }
  internal unsafe struct NativeMapNodePointer { }
  internal unsafe struct NativeMapOwner { }
  internal unsafe struct NativeMapRange { }
  internal unsafe struct NativeMapTree { }
  internal unsafe struct NativeMapValue { }
  internal unsafe struct NativeNodePointer { }
  internal unsafe struct NativeSetBase { }
  internal unsafe struct NativeSetNode { }
  internal unsafe struct NativeTreeHeader { }
  internal unsafe struct NativeTreeIterator { }
  internal unsafe struct NativeTreeSentinel { }
  internal unsafe struct NativeVectorNode { }
  internal unsafe struct _Ignore { }
  internal unsafe struct _Iterator_base0 { }
  internal unsafe struct _Iterator_base12 { }
  internal unsafe struct _Nil { }
  internal unsafe struct _Wrap_int { }
  internal unsafe struct aaa { }
  internal unsafe struct acl { }
  internal unsafe struct aec { }
  internal unsafe struct aka { }
  internal unsafe struct alh { }
  internal unsafe struct alk { }
  internal unsafe struct alp { }
  internal unsafe struct alq { }
  internal unsafe struct alw { }
  internal unsafe struct ama { }
  internal unsafe struct aqp { }
  internal unsafe struct error_category { }
  /// <summary>
  /// Empty here; the C++ library's std::error_code holds an int value and a pointer to its
  /// error_category.
  /// </summary>
  internal unsafe struct error_code { }
  internal unsafe struct error_condition { }
  /// <summary>
  /// Empty here, while std::exception in the Microsoft C++ library holds the text that what()
  /// returns.
  /// </summary>
  internal unsafe struct exception { }
  /// <summary>
  /// Empty here; the C++ library's std::exception_ptr holds a shared reference to an exception
  /// object.
  /// </summary>
  internal unsafe struct exception_ptr { }
  internal unsafe struct ios_base
  {
    internal unsafe struct failure { }
  }
  internal unsafe struct jf { }
  internal unsafe struct piecewise_construct_t { }
  internal unsafe struct runtime_error { }
  internal unsafe struct system_error { }
  internal unsafe struct tv { }
  internal unsafe struct zr { }
  internal unsafe struct zs { }
  internal unsafe struct zz { }
}
