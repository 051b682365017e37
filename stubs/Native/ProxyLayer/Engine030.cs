// Stand-in for the CAD host's native engine as part 030 (the decompiled structural proxy layer) names it: the
// native structs and enums, the native functions its Module1 calls, and the proxies of
// the host's API layer that no file here defines. Plain declarations with the smallest bodies,
// generated from the build's errors; a native object is the pointer the proxy was given.
using System;
using System.Runtime.InteropServices;

// Namespaces the files import and take nothing from.
namespace Autodesk.Revit.Proxy.DB.ExternalService { }
internal unsafe struct AreaLoadType { }
internal unsafe struct CodeCheckingParameterServiceData { }
internal unsafe interface ICodeCheckingParameterServerBase { }
internal unsafe class IExternalServerNativeWrapper : IDisposable
{
  public void Dispose() { Dispose(true); }
  protected virtual void Dispose(bool disposing) { }
}
internal unsafe interface IStructuralSectionsServerBase { }
internal unsafe class InterfaceBridgeCreator { }
internal unsafe struct JoistSystemAttr { }
internal unsafe struct LineLoadType { }
internal unsafe struct LoadComponent { }
internal unsafe struct LoadTypeBase { }
internal static class MapOfBridgeCreators { internal static void add(Type type, InterfaceBridgeCreator creator) { } }
internal unsafe partial class Module1
{
  internal static void fnt(void* a0, void* a1) { }
  internal static void ebt(void* a0, void* a1) { }
  internal static void fnv(void* a0) { }
  internal static void foh(void* a0, void* a1) { }
  internal static void fnh(void* a0, void* a1) { }
  internal static void fns(void* a0) { }
  internal static void validateManagedInstance(void* a0) { }
  internal static CodeCheckingParameterServiceData* GetLinkTarget(void* a0) { return default; }
  internal static void validateNativeInstance(void* a0) { }
  internal static ReferenceableClass* fnn(void* a0) { return default; }
  internal static void SetLinkTarget(void* a0, void* a1) { }
  internal static void @delete(void* a0) { }
  internal static void* esh(void* a0, uint a1) { return default; }
  internal static void* esg(void* a0, uint a1) { return default; }
  internal static void fpj(void* a0) { }
  internal static RevitApplication* getRevitApplication() { return default; }
  internal static void* getDocManager(void* a0) { return default; }
  internal static void ety(void* a0, void* a1) { }
  internal static void ghd(void* a0) { }
  internal static void evj(void* a0, void* a1) { }
  internal static StructuralSectionHotRolled* eod(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static void fzz(void* a0) { }
  internal static void ewb(void* a0, void* a1) { }
  internal static StructuralSectionColdFormed* eon(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21) { return default; }
  internal static StructuralSectionHotRolled* eoc(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static StructuralSectionColdFormed* eoo(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22) { return default; }
  internal static StructuralSectionHotRolled* eog(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static StructuralSectionRectangular* eok(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24) { return default; }
  internal static StructuralSectionRectangular* eol(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22) { return default; }
  internal static StructuralSectionHotRolled* eoe(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26, double a27) { return default; }
  internal static StructuralSectionHotRolled* eob(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static StructuralSectionRound* eoj(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17) { return default; }
  internal static StructuralSectionRectangular* eoi(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18) { return default; }
  internal static StructuralSectionHotRolled* eoa(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static StructuralSectionHotRolled* eoh(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26, double a27, double a28) { return default; }
  internal static StructuralSectionHotRolled* enz(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25, double a26) { return default; }
  internal static StructuralSectionHotRolled* eof(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19, double a20, double a21, double a22, double a23, double a24, double a25) { return default; }
  internal static StructuralSectionRound* eom(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19) { return default; }
  internal static StructuralSectionRectangular* enx(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18) { return default; }
  internal static StructuralSectionRound* eny(double a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8, double a9, double a10, double a11, double a12, double a13, double a14, double a15, double a16, double a17, double a18, double a19) { return default; }
  internal static delegate*<void>* dwy, dwz;
  internal static ulong dwx;
  internal static void* getJoistSystemAttrRuntimeClass() { return default; }
  internal static bool dtIsKindOf(void* a0, void* a1) { return default; }
  internal static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
  // The runtime's at-exit lock object, kept as given.
  static object atExitLock;
  internal static bool IsAtExitLockInitialized() => atExitLock != null;
  internal static void SetAtExitLockObject(object lockObject) { atExitLock = lockObject; }
  internal static object GetAtExitLockObject() => atExitLock;
  internal static void CloseAtExitLockObject() { atExitLock = null; }
}
internal unsafe struct PointLoadType { }
internal unsafe struct StructuralSection { }
internal unsafe struct StructuralSectionCParallelFlange { }
internal unsafe struct StructuralSectionCProfile { }
internal unsafe struct StructuralSectionCProfileWithLips { }
internal unsafe struct StructuralSectionCSlopedFlange { }
internal unsafe struct StructuralSectionColdFormed { }
internal unsafe struct StructuralSectionHotRolled { }
internal unsafe struct StructuralSectionIParallelFlange { }
internal unsafe struct StructuralSectionISlopedFlange { }
internal unsafe struct StructuralSectionISplitParallelFlange { }
internal unsafe struct StructuralSectionISplitSlopedFlange { }
internal unsafe struct StructuralSectionIWelded { }
internal unsafe struct StructuralSectionIWideFlange { }
internal unsafe struct StructuralSectionLAngle { }
internal unsafe struct StructuralSectionPipeStandard { }
internal unsafe struct StructuralSectionRectangleHSS { }
internal unsafe struct StructuralSectionRectangleParameterized { }
internal unsafe struct StructuralSectionRectangular { }
internal unsafe struct StructuralSectionRectangularBar { }
internal unsafe struct StructuralSectionRound { }
internal unsafe struct StructuralSectionRoundBar { }
internal unsafe struct StructuralSectionRoundHSS { }
internal unsafe struct StructuralSectionStructuralTees { }
internal unsafe struct StructuralSectionsServiceData { }
internal unsafe struct aaf { }
internal unsafe struct CrtImplementationDetails
{
  internal unsafe struct ThisModule { }
}
internal unsafe struct zw { }
namespace Autodesk.Revit.Proxy.DB
{
  internal enum BeamSystemJustifyTypeProxy {  }
}
namespace Autodesk.Revit.Proxy.DB.Structure
{
  internal unsafe class LoadTypeBaseProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
  {
    internal LoadTypeBaseProxy() { }
    internal LoadTypeBaseProxy(void* a0, bool a1) : base(a0, a1) { }
    internal LoadTypeBaseProxy(void* a0) : base(a0) { }
    internal LoadTypeBaseProxy(ControlledDocAccess* a0, ElementId* a1) : base(a0, a1) { }
  }
  internal unsafe class StructuralSectionProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy
  {
    internal StructuralSectionProxy() { }
    internal StructuralSectionProxy(void* a0, bool a1) { }
    internal StructuralSectionProxy(void* a0) : base(a0) { }
  }
}
namespace Autodesk.Revit.Proxy.Exceptions
{
  internal unsafe class ArgumentExceptionProxy : Exception
  {
    internal ArgumentExceptionProxy(FunctionIdProxy id, string argName, string message) : base(message) { }
  }
}
