/*
 * Static support code for a mixed managed and native module. It covers module load and unload
 * bookkeeping, native entry points, and small pointer-level helpers that construct, copy and tear
 * down native objects in place. Converter methods turn managed proxy objects into native pointers.
 * A null proxy leaves the target untouched, writes a null pointer, or throws
 * ArgumentNullExceptionProxy, depending on the ManagedProxyToNativeParameter given. Creator
 * methods go the other way, wrapping a native pointer in a proxy together with an ownership flag.
 * The helpers that build objects in place allocate with the two-argument @new and call the
 * matching delete only if the construction step throws. The code at the end tracks load state,
 * reference-counts a lock object, builds exit-callback lists, and turns method tokens into
 * function pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ATL;
using AnalysisAppsDBAPI.x64.A0B9BE28_3122_4769_96D3_8E847FAECAC8;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using crs;
using RevitDBAPI.x64.DF940800_9909_42AA_A64B_19320FBA9776;
using RevitDBAPI.x64.F62DD2BE_8303_45B2_8F85_20D8362EDACC;
using std;
using Object = System.Object;
using Type = System.Type;

internal partial class Module1
{
    /// <summary>
    /// Load-progress state, kept at a fixed address for the module's lifetime so native code can
    /// point at it. ebq resets it to state 0.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State cqq;

    /// <summary>
    /// Flag that ebp clears. Like the fields around it, it sits at a fixed address.
    /// </summary>
    [FixedAddressValueType]
    internal static bool cqs;

    /// <summary>
    /// Progress state that ebt resets to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State cqv;

    /// <summary>
    /// Progress state that ebr resets to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State cqy;

    /// <summary>
    /// Once-only guard for ece: Interlocked.Exchange sets it to 1, and only the caller that sees
    /// the old value 0 runs the unload callbacks. ebo puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int crb;

    /// <summary>
    /// ece does nothing while this is 0; ebn resets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int crd;

    /// <summary>
    /// Progress state that ebs resets to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State crg;

    /// <summary>
    /// Capacity, in entries, of the app-domain exit list. _initatexit_app_domain sets it to 32,
    /// which is 256 bytes divided by 8 bytes per function pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored in encoded form via EncodePointer, so it has to go
    /// through DecodePointer before it is used as an address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// End of the app-domain exit list. It starts equal to the begin pointer, which marks the list
    /// as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Number of active users of the shared lock object. ecu increments it and ecv decrements it;
    /// when ecv brings it to 0, ecs is called.
    /// </summary>
    [FixedAddressValueType]
    internal static int ctt;

    /// <summary>
    /// Raw form of a GCHandle (a GCHandle's IntPtr). eco turns it back into a handle, and ecp sets
    /// it to null before handing a new value to ecq.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* ctu;

    /// <summary>
    /// Windows call that reverses EncodePointer. Pointers stored by _initatexit_m and
    /// _initatexit_app_domain are in encoded form and need this call before they can be
    /// dereferenced.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Windows call that encodes a pointer. Both exit-list initializers apply it to their freshly
    /// allocated 256-byte buffers before storing them.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ae* ede(ae* p0, char* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edf(ca* p0);

    /// <summary>
    /// MFC call that returns the global string manager. cvb returns its result unchanged.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ca* edg(ca* p0, IAtlStringMgr* p1);

    /// <summary>
    /// Scalar C++ delete. It is used by cvc, dbp, dbu, dhp, dhq and dhr, and by delete(void*,
    /// PolymorphicBase*) when its buffer argument is null.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Allocating C++ new. cvd forwards to it, and dbz, dcb and dcl call it for nonzero counts; a
    /// null result is what those three treat as failure.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, void* p1);

    /// <summary>
    /// Placement new, taking a size and a target address. The helpers pass the object size (8 or 24
    /// bytes) and the destination, then construct into the returned pointer only if it is not null.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ae* edh(ae* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Releases a Windows critical section. cvf calls it with a CComCriticalSection pointer
    /// reinterpreted as the critical section it holds at offset 0.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Returns a BSTR's length in bytes rather than characters. cvk uses it so the copy keeps every
    /// byte, including an odd trailing one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringByteLen(char* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* gpw(void* p0);

    /// <summary>
    /// MFC call that throws an OLE exception for an HRESULT. cve falls through to it for every code
    /// other than the one it maps to the memory exception.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edi(char* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edj(void* p0);

    /// <summary>
    /// MFC call that throws a memory exception. cve reaches it for its one special HRESULT.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    /// <summary>
    /// Allocates a BSTR from a byte pointer and a byte count. cvk passes the source BSTR itself as
    /// the byte source, so the new string is a byte-for-byte copy.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// COM call that copies a VARIANT and returns an HRESULT. cwt hands that result back to its
    /// caller, while dek raises it through _com_issue_error when it is negative.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// Copy that tolerates overlapping source and destination. cxn and the dho, dpd to dpn movers
    /// call it after turning an element count into a byte count.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Copies one exception_ptr into another. It is the whole body of cxt.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edk(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Lockit* edl(std._Lockit* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edm(std._Lockit* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edn(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* edo(std.exception* p0, std.exception* p1);

    /// <summary>
    /// Takes a std.exception pointer. cxw, czg and daa reach it by reinterpreting runtime_error,
    /// system_error and ios_base.failure pointers as that base type.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edp(std.exception* p0);

    /// <summary>
    /// Called by dbz, dcb and dcl when a nonzero allocation comes back null. If it returns, those
    /// helpers return null.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void edq();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* edr(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* eds(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ParameterSourceType* edt(ParameterSourceType* p0, ParameterSourceType* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe PartitionId* edu(PartitionId* p0, PartitionId* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* edv(ulong p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edw(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* edx(ulong p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void edy(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* edz(ulong p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eea(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DiscardedObjectsHospice* eeb(RevitApplication* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eec(ulong p0);

    /// <summary>
    /// ddw calls this single-argument form to free a ValueAtPoint after ehf has run, and only when
    /// bit 0 of its flag is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eed(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eec(ulong p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eed(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eee(ulong p0);

    /// <summary>
    /// ddy's freeing step for a VectorAtPoint, called after ehd when bit 0 is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eef(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eee(ulong p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eef(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eeg(ulong p0);

    /// <summary>
    /// ddz's freeing step for a FieldValues, called after ehb when bit 0 is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eeh(void* p0);

    /// <summary>
    /// Second step of AnalysisResultSchema teardown, after efu. dgo calls it when the held pointer
    /// is not null; dgu calls it when bit 0 of its flag is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eei(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe th* eej(AnalysisResultSchema* p0, th* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HostOrLinkElementId* eek(HostOrLinkElementId* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ColorId* eel(ColorId* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int eem(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong een(TreeNodeAllocator* p0, ulong p1);

    /// <summary>
    /// Two-argument form that initializes one TreeNodeAllocator.info from another. dwf, dwp, dxu,
    /// dxz, dya, dzb, dzc, dzf and dzt all reinterpret their own pointer types to reach it and then
    /// return the destination.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator.info* eeo(TreeNodeAllocator.info* p0, TreeNodeAllocator.info* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eep(TreeNodeAllocator* p0, TreeNodeAllocator.info* p1, type_info* p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4, ulong p5, void* p6);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool eeq(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eer(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ees(ulong p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eet(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eeu(ulong p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.id* eew(std.locale.id* p0, ulong p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eex(DiscardedObjectsHospice* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* eey(ARuntimeClass* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* cuz(AString* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* eez();

    /// <summary>
    /// Takes an ARuntimeClass and returns an ARuntimeClass. GetBaseClass is a direct wrapper over
    /// it.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efa(ARuntimeClass* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* efb();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efc(TreeNodeAllocator* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator* efd(TreeNodeAllocator* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efe(TreeNodeAllocator* p0, TreeNodeAllocator.info* p1, type_info* p2, [MarshalAs(UnmanagedType.U1)] bool p3, void* p4, uint p5, ulong p6);

    /// <summary>
    /// Takes a ProxyLink and returns a ReferenceableClass. dii and dik call it with ta and tb
    /// pointers reinterpreted as ProxyLink and cast the result.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ReferenceableClass* eff(ProxyLink* p0);

    /// <summary>
    /// Takes a byte pointer and returns a pointer. drj passes it the pointer held in a wn and
    /// stores the result in the output slot.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* efh(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efi(AObject* p0);

    /// <summary>
    /// Tears down a TreeNodeAllocator.info. dfu, dsx, dsy, dtd, dth, dvz, dwm, dwt and dyi reach it
    /// by reinterpreting their own pointers.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efj(TreeNodeAllocator.info* p0);

    /// <summary>
    /// Single-argument form that initializes a TreeNodeAllocator.info in place. dvy and dyh call it
    /// and return their pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator.info* eeo(TreeNodeAllocator.info* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ReferenceableClass* efk(ReferenceableClass* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ProxyLink* efl(ProxyLink* p0, ReferenceableClass* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efn();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efo();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efp();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* efq();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool efr(ElementId p0, ADocument* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ys* efs(SpatialFieldManager* p0, ys* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eft(SpatialFieldManager* p0, int p1, AnalysisResultSchema* p2);

    /// <summary>
    /// First step of AnalysisResultSchema teardown in dgo and dgu. It is always called before any
    /// eei call on the same pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efu(AnalysisResultSchema* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AnalysisResultSchema* efv(SpatialFieldManager* p0, AnalysisResultSchema* p1, int p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int efw(SpatialFieldManager* p0, AnalysisResultSchema* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool efx(SpatialFieldManager* p0, AString* p1, int p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efy(SpatialFieldManager* p0, vh* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void efz(SpatialFieldManager* p0, vh* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double ega(SpatialFieldManager* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double egb(SpatialFieldManager* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AnalysisDisplayLegend* egc(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egd(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ege(SpatialFieldManager* p0, int p1, FieldDomainPoints* p2, FieldValues* p3, int p4);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egf(SpatialFieldManager* p0, int p1);

    /// <summary>
    /// The five egg overloads share one name and differ only in arguments: a GCurve with a Trf, a
    /// GFace with a Trf, a Pick with a hide mode, a Pick alone, or the manager alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egg(SpatialFieldManager* p0, GCurve* p1, Trf* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egg(SpatialFieldManager* p0, GFace* p1, Trf* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egg(SpatialFieldManager* p0, Pick* p1, SpatialFieldPrimitiveHideMode.Enum p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egg(SpatialFieldManager* p0, Pick* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egg(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SpatialFieldManager* egh(DBView* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SpatialFieldManager* egi(DBView* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egj(SpatialFieldManager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool egk(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egl(SpatialFieldManager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool egm(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egn(SpatialFieldManager* p0, ElementId p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ElementId* ego(SpatialFieldManager* p0, ElementId* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egp(SpatialFieldManager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool egq(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egr(SpatialFieldManager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool egs(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egt(SpatialFieldManager* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int egu(SpatialFieldManager* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void egv(SpatialFieldManager* p0, XYZ* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe XYZ* egw(SpatialFieldManager* p0, XYZ* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ForeignElemRef* egx(ForeignElemRef* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Puts a VARIANT into the empty state. dek calls it before VariantCopy so the destination
    /// holds a valid, empty value to be overwritten.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// Raises a COM error for an HRESULT. deg and dek call it only with negative values.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* egz(AString* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldValues* eha(FieldValues* p0, FieldValues* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldValues* eha(FieldValues* p0, wq* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldValues* eha(FieldValues* p0, wo* p1, XYZ* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldValues* eha(FieldValues* p0, wo* p1);

    /// <summary>
    /// ddz's destruction step for a FieldValues. It runs unconditionally, before the optional free.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehb(FieldValues* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe VectorAtPoint* ehc(VectorAtPoint* p0, VectorAtPoint* p1);

    /// <summary>
    /// ddy's destruction step for a VectorAtPoint. It runs before the optional free.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehd(VectorAtPoint* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe VectorAtPoint* ehc(VectorAtPoint* p0, wi* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ValueAtPoint* ehe(ValueAtPoint* p0, ValueAtPoint* p1);

    /// <summary>
    /// ddw's destruction step for a ValueAtPoint. It runs before the optional free.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehf(ValueAtPoint* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ValueAtPoint* ehe(ValueAtPoint* p0, wf* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ehg(ValueAtPointBase* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehh(ValueAtPointBase* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehi(ValueAtPointBase* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehj(ValueAtPointBase* p0, int p1, int p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehj(ValueAtPointBase* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehj(ValueAtPointBase* p0, wn* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* ehk();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldDomainPointsByXYZ* ehl(FieldDomainPointsByXYZ* p0, wi* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehm(FieldDomainPointsByUV* p0, crs.wh* p1, crs.wh* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldDomainPointsByUV* ehn(FieldDomainPointsByUV* p0, wg* p1, crs.wh* p2, crs.wh* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldDomainPointsByUV* ehn(FieldDomainPointsByUV* p0, wg* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FieldDomainPointsByParameter* eho(FieldDomainPointsByParameter* p0, wf* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe RevitApplication* ehp();

    /// <summary>
    /// Releases a critical section. ddi calls it with the pointer that ddh stored at the start of
    /// the CriticalBlock.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Acquires a critical section. ddh calls it after saving the pointer, so ddi can later release
    /// the same section.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* ehq();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* ehr();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* ehs();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe InternalAPIMapsInitializer* eht(InternalAPIMapsInitializer* p0, tg* p1, ARuntimeClass* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* ehu();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe InternalAPIMapsInitializer* eht(InternalAPIMapsInitializer* p0, ARuntimeClass* p1, void* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehv(AnalysisDisplayLegend* p0, double p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double ehw(AnalysisDisplayLegend* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehx(REVIT_MAINTAIN_STATE* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe REVIT_MAINTAIN_STATE* ehy(REVIT_MAINTAIN_STATE* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ehz(ResourceId* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FailureMessageKey* eia(FailureMessageKey* p0, FailureMessageKey* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* cuz(AString* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* cuz(AString* p0, AString* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* eib(AString* p0, AString* p1);

    /// <summary>
    /// dhr's destruction step for an AString. It runs before the optional delete.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eic(AString* p0);

    /// <summary>
    /// Buffer release used by dhx, dif, djb, djc, djg, djh, dme and dmk. Most of those ignore their
    /// count or size argument and pass only the pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eid(void* p0);

    /// <summary>
    /// Allocation taking a count, an element size and a hint. Every caller here passes 24 as the
    /// size. dls, dmj and dps forward their hint, while dlg, dmd and dpq pass null.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* eie(uint p0, ulong p1, void* p2);

    /// <summary>
    /// Takes a ProxyLink. dhp, dhq, dht and dhu call it on sh or si pointers reinterpreted as
    /// ProxyLink.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void eif(ProxyLink* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// C runtime exit cleanup. ecc calls it only while crr is set and then clears crr, so it runs
    /// at most once per set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    internal static unsafe AString* cuz(AString* h, string pString)
    {
        ae* ptr = (ae*)@new(8uL, h);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                cva(ptr, pString);
            }
            flag = true;
        }
        finally
        {
            // flag is still false only if the try block exited by exception. The finally block
            // then rolls the placement back with the matching delete before the exception keeps
            // going.
            if (!flag)
            {
                delete(ptr, h);
            }
        }
        return h;
    }

    internal static unsafe IAtlStringMgr* cvb()
    {
        return AfxGetStringManager();
    }

    /// <summary>
    /// Thin wrapper so callers free through one helper. Null handling is whatever the C++ scalar
    /// delete does.
    /// </summary>
    internal static unsafe void cvc(void* p)
    {
        delete(p);
    }

    internal static unsafe void* cvd(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Maps an HRESULT to an MFC exception. The single value tested here goes to
    /// AfxThrowMemoryException; every other code goes to AfxThrowOleException. Both calls throw, so
    /// only one of them takes effect for any input.
    /// </summary>
    internal static void cve(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Treats the CComCriticalSection as the critical section stored at its start and releases it.
    /// It returns 0 whatever happens.
    /// </summary>
    internal static unsafe int cvf(CComCriticalSection* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
        return 0;
    }

    /// <summary>
    /// Returns a fresh copy of the held BSTR, or null when none is held. The first 8 bytes of h are
    /// the string pointer. Copying by byte length keeps odd-length and embedded-null data intact: a
    /// two-character string has byte length 4, so 4 bytes are copied. The caller owns the returned
    /// string.
    /// </summary>
    internal static unsafe char* cvk(CComBSTR* h)
    {
        ulong num = *(ulong*)h;
        if (num == 0uL)
        {
            return (char*)null;
        }
        return SysAllocStringByteLen((sbyte*)num, SysStringByteLen((char*)num));
    }

    /// <summary>
    /// True when the 8-byte BSTR slot at h is zero. A non-null but empty string gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvl(CComBSTR* h)
    {
        return (byte)((*(ulong*)h == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Copies pSrc into the VARIANT at h and passes VariantCopy's HRESULT through without raising
    /// it.
    /// </summary>
    internal static unsafe int cwt(CComVariant* h, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)h, pSrc);
    }

    /// <summary>
    /// Assignment for CFileTimeSpan: copies its single 8-byte value and returns the destination for
    /// chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe CFileTimeSpan* cwv(CFileTimeSpan* h, CFileTimeSpan* span)
    {
        *(ulong*)h = *(ulong*)span;
        return h;
    }

    /// <summary>
    /// Managed initialization hook that does no work and always reports 0.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Assignment that leaves h unchanged and ignores dcSrc.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* cwx(CDumpContext* h, CDumpContext* dcSrc)
    {
        return h;
    }

    /// <summary>
    /// Moves a handle from h to n. The value is read first, h is cleared, then n receives it.
    /// Because of this order, when n and h are the same object the value is written back and
    /// survives.
    /// </summary>
    [SpecialName]
    internal static unsafe CHandle* cwy(CHandle* n, CHandle* h)
    {
        void* ptr = *(void**)h;
        *(ulong*)h = 0uL;
        *(ulong*)n = (ulong)ptr;
        return n;
    }

    /// <summary>
    /// Stores the raw handle h in n's slot, overwriting whatever was there.
    /// </summary>
    internal static unsafe void cwz(CHandle* n, void* h)
    {
        *(ulong*)n = (ulong)h;
    }

    /// <summary>
    /// Hands the held handle to the caller and clears the slot, so the CHandle no longer refers to
    /// it.
    /// </summary>
    internal static unsafe void* cxa(CHandle* h)
    {
        ulong num = *(ulong*)h;
        *(ulong*)h = 0uL;
        return (void*)num;
    }

    internal static unsafe CAtlReleaseManagedClassFactories* cxc(CAtlReleaseManagedClassFactories* h)
    {
        return h;
    }

    /// <summary>
    /// Registers cxf on the exit list that _atexit_m maintains, so it runs when that list is
    /// processed.
    /// </summary>
    internal static unsafe void cxe()
    {
        _atexit_m((delegate*<void>)(&cxf));
    }

    /// <summary>
    /// Moves _Count bytes with overlap allowed and returns _First1. A zero count skips memmove
    /// entirely, so the pointers are not touched in that case.
    /// </summary>
    internal static unsafe sbyte* cxn(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        if (_Count != 0)
        {
            return (sbyte*)memmove(_First1, _First2, _Count);
        }
        return _First1;
    }

    /// <summary>
    /// Assigns one byte from _Right to _Left.
    /// </summary>
    internal static unsafe void cxo(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void cxs(_Iterator_base12* h)
    {
    }

    /// <summary>
    /// Copy assignment for exception_ptr via __ExceptionPtrCopy; returns h for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe exception_ptr* cxt(exception_ptr* h, exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(h, _Rhs);
        return h;
    }

    [SpecialName]
    internal static unsafe ej* cxu(ej* h, ej* A_0)
    {
        return h;
    }

    /// <summary>
    /// Destroys a runtime_error by passing it to edp as its std.exception base.
    /// </summary>
    internal static unsafe void cxw(runtime_error* h)
    {
        edp((std.exception*)h);
    }

    internal static unsafe _Ignore* cxx(_Ignore* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe el* cxy(el* h, el* A_0)
    {
        return h;
    }

    /// <summary>
    /// With a null pBuffer, p is freed by the scalar delete. Otherwise nothing is freed: only the
    /// first byte of pBuffer is set to 0.
    /// </summary>
    internal static unsafe void delete(void* p, PolymorphicBase* pBuffer)
    {
        if (pBuffer == null)
        {
            delete(p);
        }
        else
        {
            *(sbyte*)pBuffer = 0;
        }
    }

    /// <summary>
    /// Starts a reference count at zero; the count is the int at offset 0.
    /// </summary>
    internal static unsafe ReferenceCount* cxz(ReferenceCount* h)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe void cya(ReferenceCount* h)
    {
    }

    /// <summary>
    /// Copying a reference count does not copy the source value: the new object starts at zero and
    /// A_0 is ignored.
    /// </summary>
    [SpecialName]
    internal static unsafe ReferenceCount* cxz(ReferenceCount* h, ReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// Copy construction for PrivateReferenceCount. As with cxz, the new count starts at 0 rather
    /// than copying A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe PrivateReferenceCount* cyb(PrivateReferenceCount* h, PrivateReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// UncheckedReferenceCount copies also start at 0 and ignore the source.
    /// </summary>
    [SpecialName]
    internal static unsafe UncheckedReferenceCount* cyc(UncheckedReferenceCount* h, UncheckedReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// Increments the count with a plain ++, not an Interlocked operation.
    /// </summary>
    internal static unsafe void cyd(UncheckedReferenceCount* h)
    {
        ++*(int*)h;
    }

    /// <summary>
    /// ThreadSafeReferenceCount copies also start at 0; the source count is not read.
    /// </summary>
    [SpecialName]
    internal static unsafe ThreadSafeReferenceCount* cyf(ThreadSafeReferenceCount* h, ThreadSafeReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe void cyi(FieldLocation* h)
    {
    }

    /// <summary>
    /// Reports true for every FieldLocation and never reads h.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyj(FieldLocation* h)
    {
        return true;
    }

    internal static unsafe void cyl(UncheckedReferenceCount* h)
    {
    }

    /// <summary>
    /// Starts a ProxyHolder with a null 8-byte pointer.
    /// </summary>
    internal static unsafe ReferenceableClass.ProxyHolder* cyn(ReferenceableClass.ProxyHolder* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    /// <summary>
    /// Stores ptr as the ProxyObject's pointer; the es argument is not read.
    /// </summary>
    internal static unsafe void cyp(ProxyObject* h, es* __unnamed000, ReferenceableClass* ptr)
    {
        *(ulong*)h = (ulong)ptr;
    }

    /// <summary>
    /// Two error categories are equal only when they are the same object; identity, not content, is
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyv(error_category* h, error_category* _Right)
    {
        return (byte)((h == _Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the int stored first in the error_code, its numeric value.
    /// </summary>
    internal static unsafe int cyx(error_code* h)
    {
        return *(int*)h;
    }

    /// <summary>
    /// Returns the int stored first in the error_condition.
    /// </summary>
    internal static unsafe int cza(error_condition* h)
    {
        return *(int*)h;
    }

    /// <summary>
    /// Destroys a system_error through edp on its std.exception base.
    /// </summary>
    internal static unsafe void czg(system_error* h)
    {
        edp((std.exception*)h);
    }

    /// <summary>
    /// Destroys an ios_base.failure through edp on its std.exception base.
    /// </summary>
    internal static unsafe void daa(ios_base.failure* h)
    {
        edp((std.exception*)h);
    }

    [SpecialName]
    internal static unsafe fc* dad(fc* h, fc* A_0)
    {
        return h;
    }

    internal static unsafe XYZInitGarbage* dae(XYZInitGarbage* h)
    {
        return h;
    }

    internal static unsafe UVInitGarbage* daf(UVInitGarbage* h)
    {
        return h;
    }

    /// <summary>
    /// Calls dbe on h with true and a zero count.
    /// </summary>
    internal static unsafe void dam(ek* h)
    {
        dbe(h, true, 0uL);
    }

    /// <summary>
    /// Returns the FieldLocation pointer held in the first 8 bytes of h.
    /// </summary>
    internal static unsafe FieldLocation* dap(gt* h)
    {
        return *(FieldLocation**)h;
    }

    /// <summary>
    /// Returns the constant 8 regardless of h.
    /// </summary>
    internal static unsafe ulong das(gu* h)
    {
        return 8uL;
    }

    /// <summary>
    /// Returns the constant 24 regardless of h.
    /// </summary>
    internal static unsafe ulong dav(gu* h)
    {
        return 24uL;
    }

    internal static unsafe es* daw(es* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe es* daw(es* h, es* A_0)
    {
        return h;
    }

    internal static unsafe hx* dbf(hx* h)
    {
        return h;
    }

    /// <summary>
    /// Returns n as given; h is not read.
    /// </summary>
    internal static unsafe hz* dbh(hy* h, hz* n)
    {
        return n;
    }

    internal static unsafe hz* dbo(hz* h)
    {
        return h;
    }

    /// <summary>
    /// Frees _Ptr with the scalar delete; _Count is not used, so the same call serves any size.
    /// </summary>
    internal static unsafe void dbp(hz* h, sbyte* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    [SpecialName]
    internal static unsafe hx* dbf(hx* h, hx* A_0)
    {
        return h;
    }

    /// <summary>
    /// Same as dbp for hx: frees _Ptr and ignores the size argument.
    /// </summary>
    internal static unsafe void dbu(hx* h, sbyte* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    [SpecialName]
    internal static unsafe ij* dbv(ij* h, ij* A_0)
    {
        return h;
    }

    /// <summary>
    /// Returns a fixed limit of ulong.MaxValue minus 1 (18446744073709551614), whatever h holds.
    /// </summary>
    internal static unsafe ulong dbx(ek* h)
    {
        return 18446744073709551614uL;
    }

    internal static unsafe sbyte* dbz(hz* h, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (ulong.MaxValue >= _Count)
            {
                ptr = @new(_Count);
            }
            if (ptr == null)
            {
                edq();
                return (sbyte*)null;
            }
        }
        return (sbyte*)ptr;
    }

    /// <summary>
    /// Returns ulong.MaxValue as the limit for hz.
    /// </summary>
    internal static unsafe ulong dca(hz* h)
    {
        return ulong.MaxValue;
    }

    internal static unsafe sbyte* dcb(hx* h, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (ulong.MaxValue >= _Count)
            {
                ptr = @new(_Count);
            }
            if (ptr == null)
            {
                edq();
                return (sbyte*)null;
            }
        }
        return (sbyte*)ptr;
    }

    /// <summary>
    /// Returns ulong.MaxValue for any hx.
    /// </summary>
    internal static unsafe ulong dcc(hx* _Al)
    {
        return ulong.MaxValue;
    }

    internal static unsafe ulong dcd(hx* h)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Builds an 8-byte pointer slot at _Ptr holding the value in *_V0. The placement allocation is
    /// undone only if the copy throws, which the flag records.
    /// </summary>
    internal static unsafe void dci(hz* h, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** ptr = (sbyte**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Destroying a pointer slot needs no work, so the body is empty.
    /// </summary>
    internal static unsafe void dcj(hz* h, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* dck(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same allocation rule as dbz: zero gives null, nonzero allocates, and failure runs edq and
    /// returns null. The second argument is not read.
    /// </summary>
    internal static unsafe sbyte* dcl(ulong _Count, sbyte* __unnamed001)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (ulong.MaxValue >= _Count)
            {
                ptr = @new(_Count);
            }
            if (ptr == null)
            {
                edq();
                return (sbyte*)null;
            }
        }
        return (sbyte*)ptr;
    }

    internal static unsafe sbyte** dcp(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same in-place pointer copy as dci, through an hx.
    /// </summary>
    internal static unsafe void dcq(hx* _Al, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** ptr = (sbyte**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dcr(hx* _Al, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Another copy of the dci pattern for hx: placement-construct 8 bytes at _Ptr from *_V0, and
    /// roll back on throw.
    /// </summary>
    internal static unsafe void dcs(hx* h, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** ptr = (sbyte**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dct(hx* h, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Stores type as the EoaType's int value and returns h.
    /// </summary>
    internal static unsafe EoaType* dcu(EoaType* h, int type)
    {
        *(int*)h = type;
        return h;
    }

    /// <summary>
    /// Wraps pNativeObj in a new AnalysisDisplayLegendProxy, passing owned through unchanged.
    /// </summary>
    internal static unsafe object AnalysisDisplayLegendProxy_AnalysisDisplayLegend_Creator(AnalysisDisplayLegend* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AnalysisDisplayLegendProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a FieldDomainPointsByParameter pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object FieldDomainPointsByParameterProxy_FieldDomainPointsByParameter_Creator(FieldDomainPointsByParameter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FieldDomainPointsByParameterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a FieldDomainPointsByUV pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object FieldDomainPointsByUVProxy_FieldDomainPointsByUV_Creator(FieldDomainPointsByUV* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FieldDomainPointsByUVProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a FieldDomainPointsByXYZ pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object FieldDomainPointsByXYZProxy_FieldDomainPointsByXYZ_Creator(FieldDomainPointsByXYZ* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FieldDomainPointsByXYZProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Saves cs in the block before entering it, so ddi can leave the same section. Every ddh call
    /// must be matched by one ddi on the same block.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* ddh(DiscardedObjectsHospice.CriticalBlock* h, _RTL_CRITICAL_SECTION* cs)
    {
        *(ulong*)h = (ulong)cs;
        EnterCriticalSection(cs);
        return h;
    }

    /// <summary>
    /// Leaves the critical section whose pointer ddh stored at the start of the block.
    /// </summary>
    internal static unsafe void ddi(DiscardedObjectsHospice.CriticalBlock* h)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)h);
    }

    internal static unsafe void ddk(void* A_0)
    {
    }

    /// <summary>
    /// Converts a FieldDomainPointsProxy to a native pointer written through nativeObj. For a null
    /// proxy there are three cases: a null convParam returns without writing anything, Option 1
    /// writes a null pointer, and any other option throws ArgumentNullExceptionProxy built from a
    /// FunctionIdProxy, convParam.ArgName and convParam.ToString(). A non-null proxy writes
    /// getNativeObjectAsFieldDomainPoints().
    /// </summary>
    internal static unsafe void ddp(FieldDomainPointsProxy managedObj, FieldDomainPoints** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\inc\\APIFieldDomainPointsProxyTypeConverter.h", 81, "APIFieldDomainPointsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsFieldDomainPoints();
    }

    /// <summary>
    /// Wraps a FieldDomainPoints pointer in a new FieldDomainPointsProxy, with owned passed
    /// through.
    /// </summary>
    internal static unsafe object FieldDomainPointsProxy_FieldDomainPoints_Creator(FieldDomainPoints* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FieldDomainPointsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null rules as ddp, for FieldValuesProxy: no write when convParam is null, null pointer
    /// for Option 1, otherwise ArgumentNullExceptionProxy. A non-null proxy writes
    /// getNativeObjectAsFieldValues().
    /// </summary>
    internal static unsafe void dds(FieldValuesProxy managedObj, FieldValues** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\inc\\APIFieldValuesProxyTypeConverter.h", 85, "APIFieldValuesProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsFieldValues();
    }

    /// <summary>
    /// Destroys a ValueAtPoint with ehf, then frees it with eed only when bit 0 of A_0 is set. A_0
    /// = 1 destroys and frees; A_0 = 0 only destroys and leaves the memory to the caller. h is
    /// returned either way, even when it has been freed.
    /// </summary>
    internal static unsafe void* ddw(ValueAtPoint* h, uint A_0)
    {
        ehf(h);
        if ((A_0 & 1) != 0)
        {
            eed(h);
        }
        return h;
    }

    /// <summary>
    /// Same destroy-then-maybe-free rule for VectorAtPoint: ehd always runs, eef only when bit 0 of
    /// A_0 is set.
    /// </summary>
    internal static unsafe void* ddy(VectorAtPoint* h, uint A_0)
    {
        ehd(h);
        if ((A_0 & 1) != 0)
        {
            eef(h);
        }
        return h;
    }

    /// <summary>
    /// Same rule for FieldValues: ehb always runs, eeh only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* ddz(FieldValues* h, uint A_0)
    {
        ehb(h);
        if ((A_0 & 1) != 0)
        {
            eeh(h);
        }
        return h;
    }

    /// <summary>
    /// Converts a DocumentProxy to an ADocument pointer with the same three null cases as ddp. The
    /// object cast makes the null test a reference comparison.
    /// </summary>
    internal static unsafe void deb(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 81, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsADocument();
    }

    /// <summary>
    /// Converts an AnalysisResultSchemaProxy to a native pointer with the same null rules as ddp.
    /// </summary>
    internal static unsafe void ded(AnalysisResultSchemaProxy managedObj, AnalysisResultSchema** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIAnalysisResultSchemaProxyTypeConverter.h", 72, "APIAnalysisResultSchemaProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsAnalysisResultSchema();
    }

    /// <summary>
    /// Assignment for ElementIterationOptions: copies its single int and returns h.
    /// </summary>
    [SpecialName]
    internal static unsafe ElementIterationOptions* def(ElementIterationOptions* h, ElementIterationOptions* rhs)
    {
        *(int*)h = *(int*)rhs;
        return h;
    }

    /// <summary>
    /// Raises a COM error only for negative HRESULTs; zero and positive success codes return
    /// quietly.
    /// </summary>
    internal static void deg(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// Copy constructor for _variant_t. h is initialized as an empty VARIANT before VariantCopy so
    /// the copy has a valid destination. A negative result is raised through _com_issue_error
    /// instead of being returned.
    /// </summary>
    [SpecialName]
    internal static unsafe _variant_t* dek(_variant_t* h, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)h);
        int num = VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            _com_issue_error(num);
        }
        return h;
    }

    [SpecialName]
    internal static unsafe tj* deo(tj* h, tj* A_0)
    {
        return h;
    }

    /// <summary>
    /// Returns the 64-bit value stored first in the wrapper.
    /// </summary>
    internal static unsafe long dev(Int64Wrapper* h)
    {
        return *(long*)h;
    }

    /// <summary>
    /// Returns the ProjPt's address as a double pointer, exposing its coordinates as a double array
    /// starting at offset 0.
    /// </summary>
    internal static unsafe double* dez(ProjPt* h)
    {
        return (double*)h;
    }

    internal static unsafe double* gpk(ProjPt* h)
    {
        return (double*)h;
    }

    /// <summary>
    /// Converts a ViewProxy to a DBView pointer with the same three null cases as ddp.
    /// </summary>
    internal static unsafe void dfd(ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 81, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsDBView();
    }

    /// <summary>
    /// Reads the ElementId's int value and assigns a new ElementIdProxy built from it; the managed
    /// reference is replaced, not updated.
    /// </summary>
    internal static unsafe void dfe(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        int integerValue = *(int*)nativeObj;
        managedObj = new ElementIdProxy(integerValue);
    }

    /// <summary>
    /// Converts a CurveProxy to a GCurve pointer with ddp's null rules. Both sides of the null test
    /// are typed as GeometryObjectProxy, so any == operator that type declares is the one used. A
    /// non-null proxy writes getNativeObjectAsConstGCurve().
    /// </summary>
    internal static unsafe void dfg(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 99, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsConstGCurve();
    }

    /// <summary>
    /// Converts a FaceProxy to a GFace pointer, with the same GeometryObjectProxy-typed null test
    /// and null rules as dfg.
    /// </summary>
    internal static unsafe void dfh(FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGFaceProxyTypeConverter.h", 99, "APIGFaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsConstGFace();
    }

    /// <summary>
    /// Converts a ReferenceProxy to a Pick pointer with ddp's three null cases.
    /// </summary>
    internal static unsafe void dfi(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 77, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsConstPick();
    }

    /// <summary>
    /// Converts a TransformProxy to a Trf pointer with ddp's three null cases.
    /// </summary>
    internal static unsafe void dfk(TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == (ManagedProxyToNativeOption)1)
            {
                *(ulong*)nativeObj = 0uL;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Sunrise\\2016_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 72, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(ulong*)nativeObj = (ulong)managedObj.getNativeObjectAsTrf();
    }

    /// <summary>
    /// Wraps a SpatialFieldManager pointer in a new SpatialFieldManagerProxy, with owned passed
    /// through.
    /// </summary>
    internal static unsafe object SpatialFieldManagerProxy_SpatialFieldManager_Creator(SpatialFieldManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SpatialFieldManagerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a ValueAtPointBase pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object ValueAtPointBaseProxy_ValueAtPointBase_Creator(ValueAtPointBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ValueAtPointBaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a ValueAtPoint pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object ValueAtPointProxy_ValueAtPoint_Creator(ValueAtPoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ValueAtPointProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a VectorAtPoint pointer in its proxy, with owned passed through.
    /// </summary>
    internal static unsafe object VectorAtPointProxy_VectorAtPoint_Creator(VectorAtPoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new VectorAtPointProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Tears down a uu by treating it as a TreeNodeAllocator.info and calling efj.
    /// </summary>
    internal static unsafe void dfu(uu* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// Starts a vh with a null 8-byte pointer; the same zero-initializing pattern follows for wf,
    /// wg, wi, wn, wo and wq.
    /// </summary>
    internal static unsafe vh* dfv(vh* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    [SpecialName]
    internal static unsafe tc* dfx(tc* h, tc* A_0)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe td* dfy(td* h, td* A_0)
    {
        return h;
    }

    internal static unsafe wf* dfz(wf* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe wg* dgb(wg* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe wi* dgf(wi* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe wn* dgh(wn* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe wo* dgk(wo* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe wq* dgm(wq* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    /// <summary>
    /// Releases the held schema without clearing the slot: when the pointer is not null, efu then
    /// eei run on it. The slot still holds the old address afterwards, so it must not be released
    /// again.
    /// </summary>
    internal static unsafe void dgo(th* h)
    {
        AnalysisResultSchema* ptr = *(AnalysisResultSchema**)h;
        if (ptr != null)
        {
            efu(ptr);
            eei(ptr);
        }
    }

    /// <summary>
    /// Hands the held schema pointer to the caller and zeroes the slot, so a later dgo on this
    /// holder does nothing.
    /// </summary>
    internal static unsafe AnalysisResultSchema* dgp(th* h)
    {
        ulong num = *(ulong*)h;
        *(ulong*)h = 0uL;
        return (AnalysisResultSchema*)num;
    }

    internal static unsafe xe* dgq(xe* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    /// <summary>
    /// Destroys an AnalysisResultSchema with efu, then frees it with eei only when bit 0 of A_0 is
    /// set; h is returned either way.
    /// </summary>
    internal static unsafe void* dgu(AnalysisResultSchema* h, uint A_0)
    {
        efu(h);
        if ((A_0 & 1) != 0)
        {
            eei(h);
        }
        return h;
    }

    /// <summary>
    /// True when the first 8 bytes of h are nonzero, that is, when a pointer is held.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dgx(ut* h)
    {
        int num;
        if (*(ulong*)h != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Returns the held pointer without checking it; use dgx first if it may be null.
    /// </summary>
    internal static unsafe zd* dgy(ut* h)
    {
        return *(zd**)h;
    }

    internal static unsafe void dhd(ulong count, void* buffer)
    {
    }

    internal static unsafe void dhe(ulong count, void* buffer)
    {
    }

    internal static unsafe void dhn(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Moves count elements of 8 bytes each, so count 3 moves 24 bytes. Overlap is allowed and the
    /// bool is not read.
    /// </summary>
    internal static unsafe void dho(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 8);
    }

    /// <summary>
    /// Runs eif on the object as a ProxyLink, then frees it with delete only when bit 0 of A_0 is
    /// set.
    /// </summary>
    internal static unsafe void* dhp(sh* h, uint A_0)
    {
        eif((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }
        return h;
    }

    /// <summary>
    /// Same as dhp for si: eif always runs, delete only when bit 0 is set.
    /// </summary>
    internal static unsafe void* dhq(si* h, uint A_0)
    {
        eif((ProxyLink*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }
        return h;
    }

    /// <summary>
    /// Destroys an AString with eic, then deletes it only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* dhr(AString* h, uint A_0)
    {
        eic(h);
        if ((A_0 & 1) != 0)
        {
            delete(h);
        }
        return h;
    }

    internal static unsafe void dht(sh* h)
    {
        eif((ProxyLink*)h);
    }

    internal static unsafe void dhu(si* h)
    {
        eif((ProxyLink*)h);
    }

    /// <summary>
    /// When a pointer is held, runs dqw on it, releases it with eid, and zeroes the slot, so
    /// calling it twice is harmless. The pointer given to eid is read from the slot again after dqw
    /// returns.
    /// </summary>
    internal static unsafe void dhx(ut* h)
    {
        ulong num = *(ulong*)h;
        int num2;
        if (num == 0)
        {
            num2 = 0;
        }
        else
        {
            num2 = 1;
        }
        if ((byte)num2 != 0)
        {
            zd* ptr = (zd*)num;
            dqw((ze*)ptr);
            eid((void*)(*(ulong*)h));
            *(ulong*)h = 0uL;
        }
    }

    internal static unsafe zd** dhy(ut* h)
    {
        return (zd**)h;
    }

    internal static unsafe zd** gpo(ut* h)
    {
        return (zd**)h;
    }

    /// <summary>
    /// Reads the pointer array that h points to and returns its first slot. dic and dib return the
    /// slots 8 and 16 bytes further on.
    /// </summary>
    internal static unsafe aan** dia(ze* h)
    {
        return *(aan***)h;
    }

    internal static unsafe aan** dib(ze* h)
    {
        return *(aan***)h + 2;
    }

    internal static unsafe aan** dic(ze* h)
    {
        return *(aan***)h + 1;
    }

    internal static unsafe void die(aao* h)
    {
    }

    /// <summary>
    /// Same release pattern as dhx for zh: if a pointer is held, dqx runs on it, eid frees it, and
    /// the slot becomes 0.
    /// </summary>
    internal static unsafe void dif(zh* h)
    {
        ulong num = *(ulong*)h;
        int num2;
        if (num == 0)
        {
            num2 = 0;
        }
        else
        {
            num2 = 1;
        }
        if ((byte)num2 != 0)
        {
            abn* ptr = (abn*)num;
            dqx((aea*)ptr);
            eid((void*)(*(ulong*)h));
            *(ulong*)h = 0uL;
        }
    }

    internal static unsafe void dih(aap* h)
    {
    }

    /// <summary>
    /// Gets the linked object through eff on h treated as a ProxyLink, and returns it as a uh
    /// pointer.
    /// </summary>
    internal static unsafe uh* dii(ta* h)
    {
        return (uh*)eff((ProxyLink*)h);
    }

    /// <summary>
    /// Same as dii for tb, returning a ui pointer.
    /// </summary>
    internal static unsafe ui* dik(tb* h)
    {
        return (ui*)eff((ProxyLink*)h);
    }

    internal static unsafe abj* dim(ut* h)
    {
        return (abj*)h;
    }

    internal static unsafe aan** diq(aan* _Pnode)
    {
        return (aan**)_Pnode;
    }

    internal static unsafe abj* diu(abj* h)
    {
        return h;
    }

    internal static unsafe void div(abj* h)
    {
    }

    /// <summary>
    /// True when zh holds a nonzero pointer in its first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool diw(zh* h)
    {
        int num;
        if (*(ulong*)h != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal static unsafe abn** dix(zh* h)
    {
        return (abn**)h;
    }

    internal static unsafe abo* diy(zh* h)
    {
        return (abo*)h;
    }

    internal static unsafe abo* diz(abo* h)
    {
        return h;
    }

    internal static unsafe void dja(abo* h)
    {
    }

    /// <summary>
    /// Frees _Ptr with eid. _Count is not used, so the release does not depend on the element
    /// count.
    /// </summary>
    internal static unsafe void djb(abj* _Al, zd* _Ptr, uint _Count)
    {
        eid((void*)_Ptr);
    }

    internal static unsafe void djc(abo* _Al, abn* _Ptr, uint _Count)
    {
        eid((void*)_Ptr);
    }

    internal static unsafe void djg(abj* h, void* p, uint __unnamed001)
    {
        eid(p);
    }

    internal static unsafe abn** gpq(zh* h)
    {
        return (abn**)h;
    }

    internal static unsafe void djh(abo* h, void* p, uint __unnamed001)
    {
        eid(p);
    }

    /// <summary>
    /// Reads a native double into the managed variable.
    /// </summary>
    internal static unsafe void dji(double* nativeObj, ref double managedObj)
    {
        managedObj = *(double*)nativeObj;
    }

    /// <summary>
    /// Writes the managed double to native memory; convParam is not consulted, since a value type
    /// has no null case.
    /// </summary>
    internal static unsafe void djj(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(double*)nativeObj = managedObj;
    }

    internal static unsafe void dju(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void djv(int* nativeObj, ref int managedObj)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Forwards to ddt with the proxy's current value.
    /// </summary>
    internal static unsafe void djw(ref ValueAtPointProxy managedObj, ValueAtPoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ddt(managedObj, nativeObj, convParam);
    }

    internal static unsafe void djx(ref VectorAtPointProxy managedObj, VectorAtPoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ddu(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dka(ref XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ddg(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkc(ref FieldValuesProxy managedObj, FieldValues** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dds(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Any nonzero byte reads as true, not just 1.
    /// </summary>
    internal static unsafe void dkf(bool* nativeObj, ref bool managedObj)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// Writes exactly 1 for true and 0 for false into the native bool byte.
    /// </summary>
    internal static unsafe void dkg(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(byte*)nativeObj = (byte)(managedObj ? 1 : 0);
    }

    internal static unsafe void dkh(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        int integerValue = *(int*)nativeObj;
        managedObj = new ElementIdProxy(integerValue);
    }

    internal static unsafe void dki(ref ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dff(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkj(ref ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dfd(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkl(ref ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dfi(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Stores the hide-mode value as the native enum's int.
    /// </summary>
    internal static unsafe void dkm(ref SpatialFieldPrimitiveHideModeProxy managedObj, SpatialFieldPrimitiveHideMode.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void dkn(ref FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dfh(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dko(ref TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dfk(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkp(ref CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dfg(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkq(ref FieldDomainPointsProxy managedObj, FieldDomainPoints** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ddp(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkt(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        dee(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dku(ref AnalysisResultSchemaProxy managedObj, AnalysisResultSchema** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ded(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkv(AnalysisResultSchema* nativeObj, ref AnalysisResultSchemaProxy managedObj)
    {
        dec(nativeObj, ref managedObj);
    }

    internal static unsafe void dkx(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        deb(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Calls dqs on _Ptr with 0 as its second argument; the allocator argument is not read.
    /// </summary>
    internal static unsafe void dkz(abj* _Al, zd* _Ptr)
    {
        dqs(_Ptr, 0u);
    }

    internal static unsafe ElementId* dla(ElementId* _Val)
    {
        return _Val;
    }

    internal static unsafe void dlb(abl* h, ElementId* _Ptr)
    {
    }

    internal static unsafe void dlc(abo* _Al, abn* _Ptr)
    {
        dqt(_Ptr, 0u);
    }

    /// <summary>
    /// Allocates a normal GCHandle to t and stores its IntPtr in h, so native memory can keep the
    /// managed Type reachable. The handle stays alive until dlf frees it.
    /// </summary>
    internal static unsafe ack* dle(ack* h, Type t)
    {
        System.IntPtr num = (System.IntPtr)GCHandle.Alloc(t);
        *(long*)h = (long)num;
        return h;
    }

    /// <summary>
    /// Copy constructor: takes a new GCHandle to the same target, rather than sharing the handle
    /// value. Freeing one copy with dlf therefore leaves the other valid.
    /// </summary>
    [SpecialName]
    internal static unsafe ack* dle(ack* h, ack* r)
    {
        GCHandle gCHandle = (GCHandle)new System.IntPtr(*(long*)r);
        System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(long*)h = (long)intPtr;
        return h;
    }

    /// <summary>
    /// Frees the GCHandle stored in h and zeroes the slot; calling it again would then build a
    /// handle from 0.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void dlf(ack* h)
    {
        GCHandle gCHandle = (GCHandle)new System.IntPtr(*(long*)h);
        gCHandle.Free();
        *(ulong*)h = 0uL;
    }

    /// <summary>
    /// Allocates _Count elements of 24 bytes through eie with no hint.
    /// </summary>
    internal static unsafe zd* dlg(abj* _Al, uint _Count)
    {
        return (zd*)eie(_Count, 24uL, null);
    }

    internal static unsafe zd* dls(abj* h, uint nObjects, void* hint)
    {
        return (zd*)eie(nObjects, 24uL, hint);
    }

    internal static unsafe acq* dlu(acp* h)
    {
        return *(acq**)h;
    }

    /// <summary>
    /// True when acp holds a nonzero node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlw(acp* h)
    {
        int num;
        if (*(ulong*)h != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal static unsafe acq** dlx(acp* h)
    {
        return (acq**)h;
    }

    internal static unsafe acs* dly(acp* h)
    {
        return (acs*)h;
    }

    /// <summary>
    /// Copies the node pointer from h into the iterator n and returns n.
    /// </summary>
    internal static unsafe acu* dlz(act* h, acu* n)
    {
        *(ulong*)n = *(ulong*)h;
        return n;
    }

    /// <summary>
    /// Stores into n the node pointer that dmh returns for the key, and returns n.
    /// </summary>
    internal static unsafe acu* dma(act* h, acu* n, ARuntimeClass** _Keyval)
    {
        *(ulong*)n = (ulong)dmh(h, _Keyval);
        return n;
    }

    /// <summary>
    /// Orders two ARuntimeClass entries by comparing their pointer values, so the ordering follows
    /// addresses, not any property of the classes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmb(acv* h, ARuntimeClass** _Left, ARuntimeClass** _Right)
    {
        return (byte)((*_Left < *_Right) ? 1 : 0) != 0;
    }

    internal static unsafe acv* dmc(acw* h, acv* n)
    {
        return n;
    }

    internal static unsafe acq* dmd(acs* _Al, uint _Count)
    {
        return (acq*)eie(_Count, 24uL, null);
    }

    internal static unsafe void dme(acs* _Al, acq* _Ptr, uint _Count)
    {
        eid((void*)_Ptr);
    }

    /// <summary>
    /// Returns the address 32 bytes past the node that the iterator points to. A node at address N
    /// yields N + 32.
    /// </summary>
    internal static unsafe acy* dmf(acu* h)
    {
        return (acy*)(*(long*)h + 32L);
    }

    /// <summary>
    /// Two iterators are equal when they hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmg(sp* h, sp* _Right)
    {
        return (byte)((*(acp**)h == *(acp**)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe acq** gpr(acp* h)
    {
        return (acq**)h;
    }

    internal static unsafe acy* dmi(acy* _Val)
    {
        return _Val;
    }

    internal static unsafe acq* dmj(acs* h, uint nObjects, void* hint)
    {
        return (acq*)eie(nObjects, 24uL, hint);
    }

    internal static unsafe void dmk(acs* h, void* p, uint __unnamed001)
    {
        eid(p);
    }

    /// <summary>
    /// Sets the iterator to _Pnode; the list argument is not stored.
    /// </summary>
    internal static unsafe acu* dml(acu* h, acz* _Pnode, adf* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// Same as dmf: returns the address 32 bytes into the current node.
    /// </summary>
    internal static unsafe acy* dmm(acu* h)
    {
        return (acy*)(*(long*)h + 32L);
    }

    /// <summary>
    /// Returns the second pointer slot, 8 bytes in, of the array that h points to; dso and drn
    /// return slots 0 and 2.
    /// </summary>
    internal static unsafe acz** dmn(act* h)
    {
        return *(acz***)h + 1;
    }

    internal static unsafe acz** dmq(acz* _Pnode)
    {
        return (acz**)_Pnode;
    }

    internal static unsafe sp* dms(sp* h, acz* _Pnode, adf* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// Returns the address 32 bytes into the node held by the sp iterator.
    /// </summary>
    internal static unsafe acy* dmt(sp* h)
    {
        return (acy*)(*(long*)h + 32L);
    }

    internal static unsafe ARuntimeClass** dmu(act* h, acy* _Val)
    {
        return (ARuntimeClass**)_Val;
    }

    internal static unsafe adg* dmx(adg* h, acz* _Pnode, adf* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// This tagged overload behaves exactly like the untagged dji; the tag argument only selects
    /// the overload and is never read.
    /// </summary>
    internal static unsafe void dji(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *(double*)nativeObj;
    }

    internal static unsafe void djj(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
    {
        *(double*)nativeObj = managedObj;
    }

    internal static unsafe void dju(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void djv(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Tagged forwarder to ddt; the tag only picks the overload.
    /// </summary>
    internal static unsafe void dnc(ref ValueAtPointProxy managedObj, ValueAtPoint** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ddt(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnd(ref VectorAtPointProxy managedObj, VectorAtPoint** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ddu(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Takes the XYZProxy by value and forwards it to ddg.
    /// </summary>
    internal static unsafe void dne(XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz __unnamed003)
    {
        ddg(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnf(ref FieldValuesProxy managedObj, FieldValues** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dds(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkf(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    internal static unsafe void dkg(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit __unnamed003)
    {
        *(byte*)nativeObj = (byte)(managedObj ? 1 : 0);
    }

    internal static unsafe void dnh(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid __unnamed002)
    {
        int integerValue = *(int*)nativeObj;
        managedObj = new ElementIdProxy(integerValue);
    }

    /// <summary>
    /// Takes the ElementIdProxy by value, unlike dki, and forwards to dff.
    /// </summary>
    internal static unsafe void dni(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid __unnamed003)
    {
        dff(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnj(ref ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dfd(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnk(ref ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dfi(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnl(ref SpatialFieldPrimitiveHideModeProxy managedObj, SpatialFieldPrimitiveHideMode.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void dnm(ref FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dfh(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnn(ref TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dfk(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dno(ref CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        dfg(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnp(ref FieldDomainPointsProxy managedObj, FieldDomainPoints** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ddp(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Takes the string by value and forwards to dee.
    /// </summary>
    internal static unsafe void dnq(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring __unnamed003)
    {
        dee(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dnr(ref AnalysisResultSchemaProxy managedObj, AnalysisResultSchema** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ded(managedObj, nativeObj, convParam);
    }

    internal static unsafe void dkv(AnalysisResultSchema* nativeObj, ref AnalysisResultSchemaProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        dec(nativeObj, ref managedObj);
    }

    internal static unsafe void dns(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        deb(managedObj, nativeObj, convParam);
    }

    internal static unsafe zd* dnt(zd* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a 24-byte zd at _Ptr by copying from _V0 with dvm, and undoes the placement
    /// allocation only if dvm throws.
    /// </summary>
    internal static unsafe void dnu(abj* _Al, zd* _Ptr, zd* _V0)
    {
        zd* ptr = (zd*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvm(ptr, _V0);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same as dkz; the leading int only selects the overload.
    /// </summary>
    internal static unsafe void dnv(int __unnamed000, abj* _Al, zd* _Ptr)
    {
        dqs(_Ptr, 0u);
    }

    internal static unsafe void dnw(acf* _Al, ElementId* _Ptr)
    {
    }

    internal static unsafe void dnx(int __unnamed000, abo* _Al, abn* _Ptr)
    {
        dqt(_Ptr, 0u);
    }

    /// <summary>
    /// Builds a 24-byte acq at _Ptr with dvo and no source value, rolling back if dvo throws.
    /// </summary>
    internal static unsafe void dny(acs* _Al, acq* _Ptr)
    {
        acq* ptr = (acq*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvo(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Stores the key pointer in the adi and returns it.
    /// </summary>
    internal static unsafe adi* dnz(adi* h, ARuntimeClass** _V0)
    {
        *(ulong*)h = (ulong)_V0;
        return h;
    }

    internal static unsafe acy* dob(acy* _Val)
    {
        return _Val;
    }

    internal static unsafe ARuntimeClass** dod(acy* _Val)
    {
        return (ARuntimeClass**)_Val;
    }

    internal static unsafe void doe(adk* h)
    {
    }

    /// <summary>
    /// Zeroes h first so it starts empty, then calls dpp with ret viewed as a wn and h as the
    /// second argument.
    /// </summary>
    internal static unsafe wn* dgh(wn* h, ys* ret)
    {
        *(ulong*)h = 0uL;
        dpp((wn*)ret, h);
        return h;
    }

    internal static unsafe adi* dou(adi* h, ARuntimeClass** _Arg0)
    {
        *(ulong*)h = (ulong)_Arg0;
        return h;
    }

    internal static unsafe void dov(adl* h)
    {
    }

    internal static unsafe abn* dox(zh* h)
    {
        return *(abn**)h;
    }

    /// <summary>
    /// Forwards to dpp with h viewed as a wn.
    /// </summary>
    internal static unsafe void doz(ys* h, wn* other)
    {
        dpp((wn*)h, other);
    }

    internal static unsafe void dpb(adn* h)
    {
    }

    /// <summary>
    /// Moves count elements of 8 bytes each; overlap is allowed and the bool is not read.
    /// </summary>
    internal static unsafe void dpd(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 8);
    }

    /// <summary>
    /// Another 8-byte-element mover, identical to dpd.
    /// </summary>
    internal static unsafe void dpe(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 8);
    }

    /// <summary>
    /// Moves count elements of 16 bytes each, so count 2 moves 32 bytes.
    /// </summary>
    internal static unsafe void dpg(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 16);
    }

    /// <summary>
    /// Moves count elements of 24 bytes each.
    /// </summary>
    internal static unsafe void dpi(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 24);
    }

    /// <summary>
    /// Moves count elements of 4 bytes each.
    /// </summary>
    internal static unsafe void dpj(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 4);
    }

    /// <summary>
    /// Moves count elements of 40 bytes each; dpn below uses the same size.
    /// </summary>
    internal static unsafe void dpl(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 40);
    }

    internal static unsafe void dpn(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool __unnamed003)
    {
        memmove(toObj, fromObj, count * 40);
    }

    /// <summary>
    /// Allocates _Count elements of 24 bytes through eie with no hint.
    /// </summary>
    internal static unsafe abn* dpq(abo* _Al, uint _Count)
    {
        return (abn*)eie(_Count, 24uL, null);
    }

    /// <summary>
    /// Same 24-byte allocation, passing the caller's hint through.
    /// </summary>
    internal static unsafe abn* dps(abo* h, uint nObjects, void* hint)
    {
        return (abn*)eie(nObjects, 24uL, hint);
    }

    internal static unsafe double* dpt(double* t)
    {
        return t;
    }

    /// <summary>
    /// Forwards a UVProxy to dde; the tag only picks the overload.
    /// </summary>
    internal static unsafe void dpu(UVProxy managedObj, UV* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_uv __unnamed003)
    {
        dde(managedObj, nativeObj, convParam);
    }

    internal static unsafe UV* dpv(UV* t)
    {
        return t;
    }

    internal static unsafe XYZ* dpw(XYZ* t)
    {
        return t;
    }

    internal static unsafe int* dpx(int* t)
    {
        return t;
    }

    internal static unsafe ValueAtPoint* dpy(ValueAtPoint* t)
    {
        return t;
    }

    internal static unsafe VectorAtPoint* dpz(VectorAtPoint* t)
    {
        return t;
    }

    internal static unsafe AString* dqa(AString* t)
    {
        return t;
    }

    internal static unsafe ys* dqb(ys* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same in-place copy as dnu; the leading int only selects the overload.
    /// </summary>
    internal static unsafe void dqc(int __unnamed000, abj* _Al, zd* _Ptr, zd* _V0)
    {
        zd* ptr = (zd*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvm(ptr, _V0);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dqd(abj* h, zd* p)
    {
        dqs(p, 0u);
    }

    internal static unsafe void dqe(int __unnamed000, acf* _Al, ElementId* _Ptr)
    {
    }

    internal static unsafe void dqf(abo* h, abn* p)
    {
        dqt(p, 0u);
    }

    /// <summary>
    /// Same as dny with an overload-selecting int: builds a 24-byte acq with dvo and rolls back on
    /// throw.
    /// </summary>
    internal static unsafe void dqg(int __unnamed000, acs* _Al, acq* _Ptr)
    {
        acq* ptr = (acq*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvo(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe ARuntimeClass** dqh(ARuntimeClass** _Arg)
    {
        return _Arg;
    }

    internal static unsafe piecewise_construct_t* dqi(piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe adi* dqj(adi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the argument pointer as the aee's value.
    /// </summary>
    internal static unsafe aee* dqp(aee* h, ARuntimeClass** _Arg)
    {
        *(ulong*)h = (ulong)_Arg;
        return h;
    }

    /// <summary>
    /// Builds a 24-byte abn at _Ptr with dyd and undoes the placement allocation if dyd throws.
    /// </summary>
    internal static unsafe void dqq(abo* _Al, abn* _Ptr)
    {
        abn* ptr = (abn*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dyd(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dqz(aea* h, _Nil A_0)
    {
    }

    /// <summary>
    /// Returns the second pointer slot, 8 bytes in, of the array that h points to; dsi and duc
    /// return slots 0 and 2.
    /// </summary>
    internal static unsafe aei** dra(aea* h)
    {
        return *(aei***)h + 1;
    }

    internal static unsafe double* drb(aea* h, double* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Strict less-than on the pointed-to doubles; equal values give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool drd(aej* h, double* _Left, double* _Right)
    {
        int num;
        if (*_Left < *_Right)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    internal static unsafe aej* dre(aek* h, aej* n)
    {
        return n;
    }

    internal static unsafe aei** drg(aei* _Pnode)
    {
        return (aei**)_Pnode;
    }

    /// <summary>
    /// Copies the pointer held in h into n and returns n.
    /// </summary>
    internal static unsafe std70.aem* dri(wn* h, std70.aem* n)
    {
        *(ulong*)n = *(ulong*)h;
        return n;
    }

    /// <summary>
    /// Stores in n the result of efh applied to the pointer held in h.
    /// </summary>
    internal static unsafe std70.aem* drj(wn* h, std70.aem* n)
    {
        *(ulong*)n = (ulong)efh((sbyte*)(*(ulong*)h));
        return n;
    }

    internal static unsafe acz** drn(act* h)
    {
        return *(acz***)h + 2;
    }

    /// <summary>
    /// Starts an sp iterator with a null node.
    /// </summary>
    internal static unsafe sp* dms(sp* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    /// <summary>
    /// Advances or moves the iterator through dsr on its adg view and returns it.
    /// </summary>
    internal static unsafe sp* drs(sp* h)
    {
        dsr((adg*)h);
        return h;
    }

    internal static unsafe sp* drt(sp* h)
    {
        dss((adg*)h);
        return h;
    }

    internal static unsafe acz* dru(adg* h)
    {
        return *(acz**)h;
    }

    internal static unsafe sq* drv(sq* h, aei* _Pnode, ael* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// Steps the iterator through dsu on its aeq view and returns it.
    /// </summary>
    internal static unsafe sq* drw(sq* h)
    {
        dsu((aeq*)h);
        return h;
    }

    /// <summary>
    /// Equal when both iterators hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool drx(sq* h, sq* _Right)
    {
        return (byte)((*(aei**)h == *(aei**)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe aei* dry(aeq* h)
    {
        return *(aei**)h;
    }

    internal static unsafe int* drz(std70.aem* h)
    {
        return *(int**)h;
    }

    /// <summary>
    /// Advances the held int pointer by 4 bytes, exactly one int. A pointer at address A moves to A
    /// + 4.
    /// </summary>
    internal static unsafe std70.aem* dsa(std70.aem* h)
    {
        *(ulong*)h = *(ulong*)h + 4;
        return h;
    }

    /// <summary>
    /// Inequality of the held int pointers, the loop-continue test paired with dsa.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dsb(std70.aem* h, std70.aem* _Right)
    {
        return *(int**)h != *(int**)_Right;
    }

    internal static unsafe aei** dsi(aea* h)
    {
        return *(aei***)h;
    }

    internal static unsafe double* dsk(double* _Val)
    {
        return _Val;
    }

    internal static unsafe acz** dso(act* h)
    {
        return *(acz***)h;
    }

    /// <summary>
    /// Allocates _Count nodes through dtj with a null hint.
    /// </summary>
    internal static unsafe acz* dsp(aep* h, uint _Count)
    {
        return dtj((aga*)h, _Count, null);
    }

    internal static unsafe adg* dmx(adg* h)
    {
        *(ulong*)h = 0uL;
        return h;
    }

    internal static unsafe aeq* dst(aeq* h, aei* _Pnode, ael* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// Sets the iterator to _Ptr and returns it.
    /// </summary>
    internal static unsafe std70.aem* dsv(std70.aem* h, int* _Ptr)
    {
        *(ulong*)h = (ulong)_Ptr;
        return h;
    }

    /// <summary>
    /// Equality of the held int pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dsw(std70.aem* h, std70.aem* _Right)
    {
        return (byte)((*(int**)h == *(int**)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe void dsx(abl* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    internal static unsafe void dsy(afl* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// Copies the first pointer of h into n and returns n.
    /// </summary>
    internal static unsafe sv* dta(ze* h, sv* n)
    {
        *(ulong*)n = *(ulong*)h;
        return n;
    }

    internal static unsafe void dtd(acf* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// Copies the first pointer of h into n and returns n.
    /// </summary>
    internal static unsafe sq* dte(aea* h, sq* n)
    {
        *(ulong*)n = *(ulong*)h;
        return n;
    }

    internal static unsafe void dth(afw* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// True when the two iterators hold different node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtq(sq* h, sq* _Right)
    {
        return *(aei**)h != *(aei**)_Right;
    }

    internal static unsafe sv* dtr(sv* h, aan* _Pnode, abm* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    /// <summary>
    /// Equality of the aan node pointers held by the two iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtt(sv* h, sv* _Right)
    {
        return (byte)((*(aan**)h == *(aan**)_Right) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dtu(sv* h, sv* _Right)
    {
        return *(aan**)h != *(aan**)_Right;
    }

    internal static unsafe aei** duc(aea* h)
    {
        return *(aei***)h + 2;
    }

    /// <summary>
    /// Steps through duk on the aeq view and returns the iterator.
    /// </summary>
    internal static unsafe sq* dtp(sq* h)
    {
        duk((aeq*)h);
        return h;
    }

    /// <summary>
    /// Steps through dul on the agm view and returns the iterator.
    /// </summary>
    internal static unsafe sv* dts(sv* h)
    {
        dul((agm*)h);
        return h;
    }

    internal static unsafe agm* dui(agm* h, aan* _Pnode, abm* _Plist)
    {
        *(ulong*)h = (ulong)_Pnode;
        return h;
    }

    internal static unsafe aan* duj(agm* h)
    {
        return *(aan**)h;
    }

    /// <summary>
    /// Builds a 24-byte zd at p as a copy of arg1 through dvm, rolling back if dvm throws.
    /// </summary>
    internal static unsafe void dum(abj* h, zd* p, zd* arg1)
    {
        zd* ptr = (zd*)@new(24uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvm(ptr, arg1);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    internal static unsafe void dun(acf* h, ElementId* p)
    {
    }

    /// <summary>
    /// Builds a 24-byte acq at p through dvo, rolling back if dvo throws.
    /// </summary>
    internal static unsafe void duo(acs* h, acq* p)
    {
        acq* ptr = (acq*)@new(24uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dvo(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    internal static unsafe acy* duq(acy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sq* dut(sq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* duu(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe adl* duv(adl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* duw(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same as dqq with an overload-selecting int: dyd builds the 24-byte abn and a throw rolls the
    /// placement back.
    /// </summary>
    internal static unsafe void dux(int __unnamed000, abo* _Al, abn* _Ptr)
    {
        abn* ptr = (abn*)@new(24uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dyd(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe double* duy(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dvb(aep* h, acy* _Ptr)
    {
    }

    internal static unsafe acz** dvc(acz** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Places an 8-byte node pointer at _Ptr copied from *_V0, rolling back if the copy throws.
    /// </summary>
    internal static unsafe void dvd(aep* h, acz** _Ptr, acz** _V0)
    {
        acz** ptr = (acz**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dve(aep* h, acz** _Ptr)
    {
    }

    internal static unsafe aan** dvf(aan** _Val)
    {
        return _Val;
    }

    internal static unsafe void dvg(abl* h, aan** _Ptr)
    {
    }

    internal static unsafe aei** dvh(aei** _Val)
    {
        return _Val;
    }

    internal static unsafe void dvi(afl* h, aei** _Ptr)
    {
    }

    /// <summary>
    /// Swaps two bytes through a temporary so neither value is lost.
    /// </summary>
    internal static unsafe void dvj(sbyte* _Left, sbyte* _Right)
    {
        sbyte b = *_Left;
        *_Left = *_Right;
        *_Right = b;
    }

    internal static unsafe double* dvk(double* _Val)
    {
        return _Val;
    }

    internal static unsafe void dvl(afl* h, double* _Ptr)
    {
    }

    /// <summary>
    /// Steps the iterator through dss on its adg view and returns it.
    /// </summary>
    internal static unsafe acu* dvs(acu* h)
    {
        dss((adg*)h);
        return h;
    }

    /// <summary>
    /// Returns dye for h viewed as afw.
    /// </summary>
    internal static unsafe uint dvv(afl* h)
    {
        return dye((afw*)h);
    }

    /// <summary>
    /// Initializes the agp as a TreeNodeAllocator.info in place through eeo.
    /// </summary>
    internal static unsafe agp* dvy(agp* h)
    {
        eeo((TreeNodeAllocator.info*)h);
        return h;
    }

    internal static unsafe void dvz(agp* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// Returns dyf for h viewed as aga.
    /// </summary>
    internal static unsafe uint dwa(aep* h)
    {
        return dyf((aga*)h);
    }

    internal static unsafe acj* dwd(ze* h, acj* n)
    {
        return n;
    }

    /// <summary>
    /// Initializes h from _Right through the two-argument eeo and returns h.
    /// </summary>
    internal static unsafe abl* dwf(abl* h, acf* _Right)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
        return h;
    }

    internal static unsafe uint dwh(afw* _Al)
    {
        return dye(_Al);
    }

    internal static unsafe uint dwl(aga* _Al)
    {
        return dyf(_Al);
    }

    internal static unsafe void dwm(aep* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    internal static unsafe acj* dwn(aeu* h, acj* n)
    {
        return n;
    }

    /// <summary>
    /// Copy construction for acf through the two-argument eeo; returns h.
    /// </summary>
    [SpecialName]
    internal static unsafe acf* dwp(acf* h, acf* other)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
        return h;
    }

    internal static unsafe void dwt(aga* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// True when the two iterators hold different node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwx(sp* h, sp* _Right)
    {
        return *(acp**)h != *(acp**)_Right;
    }

    /// <summary>
    /// Allocates _Count nodes through dxe with a null hint.
    /// </summary>
    internal static unsafe aan* dxd(abl* h, uint _Count)
    {
        return dxe((acf*)h, _Count, null);
    }

    internal static unsafe acz* dxg(act* h, acz* _Node, acy* __unnamed001)
    {
        return _Node;
    }

    /// <summary>
    /// Builds a 24-byte abn at p through dyd, rolling back if dyd throws.
    /// </summary>
    internal static unsafe void dxj(abo* h, abn* p)
    {
        abn* ptr = (abn*)@new(24uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                dyd(ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    /// <summary>
    /// Returns dyt for the value; the _Nil argument is not read.
    /// </summary>
    internal static unsafe aei* dxk(aea* h, _Nil __unnamed000, double* _Val)
    {
        return dyt((afa*)h, _Val);
    }

    internal static unsafe sq* dxl(sq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dxm(aga* _Al, acy* _Ptr)
    {
    }

    internal static unsafe acz** dxn(acz** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Places an 8-byte pointer at _Ptr copied from *_V0, with rollback if the copy throws.
    /// </summary>
    internal static unsafe void dxo(aga* _Al, acz** _Ptr, acz** _V0)
    {
        acz** ptr = (acz**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dxp(aga* _Al, acz** _Ptr)
    {
    }

    internal static unsafe void dxq(acf* _Al, aan** _Ptr)
    {
    }

    internal static unsafe void dxr(afw* _Al, aei** _Ptr)
    {
    }

    internal static unsafe sbyte* dxs(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dxt(afw* _Al, double* _Ptr)
    {
    }

    /// <summary>
    /// Initializes a uu from an acf through the two-argument eeo.
    /// </summary>
    internal static unsafe uu* dxu(uu* h, acf* other)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
        return h;
    }

    internal static unsafe uint dxx(int __unnamed000, afw* _Al)
    {
        return dye(_Al);
    }

    internal static unsafe uint dxy(int __unnamed000, aga* _Al)
    {
        return dyf(_Al);
    }

    internal static unsafe abl* dxz(abl* h, uu* _Right)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
        return h;
    }

    internal static unsafe aep* dya(aep* h, agp* _Right)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
        return h;
    }

    /// <summary>
    /// Places an 8-byte aan pointer at _Ptr copied from *_V0, with the same rollback on throw.
    /// </summary>
    internal static unsafe void dyb(abl* h, aan** _Ptr, aan** _V0)
    {
        aan** ptr = (aan**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Initializes the agy as a TreeNodeAllocator.info through eeo.
    /// </summary>
    internal static unsafe agy* dyh(agy* h)
    {
        eeo((TreeNodeAllocator.info*)h);
        return h;
    }

    internal static unsafe void dyi(agy* h)
    {
        efj((TreeNodeAllocator.info*)h);
    }

    /// <summary>
    /// Allocates _Count nodes through dyp with a null hint.
    /// </summary>
    internal static unsafe aei* dyo(afl* h, uint _Count)
    {
        return dyp((afw*)h, _Count, null);
    }

    internal static unsafe acu* dyr(acu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe acu* dys(acu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dyu(int __unnamed000, aga* _Al, acy* _Ptr)
    {
    }

    /// <summary>
    /// Same in-place pointer copy as dxo; the leading int only selects the overload.
    /// </summary>
    internal static unsafe void dyv(int __unnamed000, aga* _Al, acz** _Ptr, acz** _V0)
    {
        acz** ptr = (acz**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dyw(int __unnamed000, aga* _Al, acz** _Ptr)
    {
    }

    internal static unsafe void dyx(int __unnamed000, acf* _Al, aan** _Ptr)
    {
    }

    internal static unsafe void dyy(int __unnamed000, afw* _Al, aei** _Ptr)
    {
    }

    internal static unsafe void dyz(int __unnamed000, afw* _Al, double* _Ptr)
    {
    }

    /// <summary>
    /// Initializes an acf from a uu through the two-argument eeo.
    /// </summary>
    internal static unsafe acf* dzb(acf* h, uu* other)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
        return h;
    }

    internal static unsafe aga* dzc(aga* h, agp* other)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
        return h;
    }

    internal static unsafe aan** dzd(aan** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Places an 8-byte aan pointer at _Ptr copied from *_V0, rolling back on throw.
    /// </summary>
    internal static unsafe void dze(acf* _Al, aan** _Ptr, aan** _V0)
    {
        aan** ptr = (aan**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe afl* dzf(afl* h, agy* _Right)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)_Right);
        return h;
    }

    /// <summary>
    /// Places an 8-byte aei pointer at _Ptr copied from *_V0, rolling back on throw.
    /// </summary>
    internal static unsafe void dzg(afl* h, aei** _Ptr, aei** _V0)
    {
        aei** ptr = (aei**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Places a double at _Ptr copied from *_V0; 8 bytes are reserved, the size of one double.
    /// </summary>
    internal static unsafe void dzk(afl* h, double* _Ptr, double* _V0)
    {
        double* ptr = (double*)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *ptr = *_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void dzl(aga* h, acy* p)
    {
    }

    /// <summary>
    /// Places an 8-byte acz pointer at p copied from *arg1, rolling back on throw.
    /// </summary>
    internal static unsafe void dzm(aga* h, acz** p, acz** arg1)
    {
        acz** ptr = (acz**)@new(8uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)arg1;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    internal static unsafe void dzn(aga* h, acz** p)
    {
    }

    internal static unsafe void dzo(acf* h, aan** p)
    {
    }

    internal static unsafe void dzp(afw* h, aei** p)
    {
    }

    internal static unsafe void dzq(afw* h, double* p)
    {
    }

    /// <summary>
    /// Same aan pointer copy as dze; the int only selects the overload.
    /// </summary>
    internal static unsafe void dzs(int __unnamed000, acf* _Al, aan** _Ptr, aan** _V0)
    {
        aan** ptr = (aan**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Initializes an afw from an agy through the two-argument eeo.
    /// </summary>
    internal static unsafe afw* dzt(afw* h, agy* other)
    {
        eeo((TreeNodeAllocator.info*)h, (TreeNodeAllocator.info*)other);
        return h;
    }

    internal static unsafe aei** dzu(aei** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dzv(afw* _Al, aei** _Ptr, aei** _V0)
    {
        aei** ptr = (aei**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Assignment: copies the single pointer held by _Right into h.
    /// </summary>
    [SpecialName]
    internal static unsafe adi* dou(adi* h, adi* _Right)
    {
        *(ulong*)h = *(ulong*)_Right;
        return h;
    }

    internal static unsafe adi* gpu(adi* h, adi* _Right)
    {
        *(ulong*)h = *(ulong*)_Right;
        return h;
    }

    /// <summary>
    /// Returns the adi's address reinterpreted as an el pointer.
    /// </summary>
    internal static unsafe el* dzw(adi* h)
    {
        return (el*)h;
    }

    internal static unsafe el* gpv(adi* h)
    {
        return (el*)h;
    }

    /// <summary>
    /// Places an 8-byte double at _Ptr copied from *_V0, rolling back on throw.
    /// </summary>
    internal static unsafe void dzy(afw* _Al, double* _Ptr, double* _V0)
    {
        double* ptr = (double*)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *ptr = *_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe void eaa(acf* h, aan** p, aan** arg1)
    {
        aan** ptr = (aan**)@new(8uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)arg1;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    internal static unsafe void eab(int __unnamed000, afw* _Al, aei** _Ptr, aei** _V0)
    {
        aei** ptr = (aei**)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the pointer stored first in the tuple.
    /// </summary>
    internal static unsafe ARuntimeClass** eae(adi* _Tuple)
    {
        return *(ARuntimeClass***)_Tuple;
    }

    internal static unsafe void eaf(int __unnamed000, afw* _Al, double* _Ptr, double* _V0)
    {
        double* ptr = (double*)@new(8uL, _Ptr);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *ptr = *_V0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    internal static unsafe ElementId* eag(ElementId* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void eai(afw* h, aei** p, aei** arg1)
    {
        aei** ptr = (aei**)@new(8uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(ulong*)ptr = *(ulong*)arg1;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    internal static unsafe void eaj(afw* h, double* p, double* arg1)
    {
        double* ptr = (double*)@new(8uL, p);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *ptr = *arg1;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, p);
            }
        }
    }

    /// <summary>
    /// Returns h unchanged and ignores the int.
    /// </summary>
    internal static unsafe _Wrap_int* ean(_Wrap_int* h, int A_0)
    {
        return h;
    }

    internal static unsafe el* eaq(el* _Arg)
    {
        return _Arg;
    }

    internal static unsafe el* cxy(el* h)
    {
        return h;
    }

    internal static unsafe el* ear(el* h)
    {
        return h;
    }

    /// <summary>
    /// Returns efa's result for pClass.
    /// </summary>
    internal static unsafe ARuntimeClass* GetBaseClass(ARuntimeClass* pClass)
    {
        return efa(pClass);
    }

    internal static unsafe void eas(_Iterator_base0* h, void* A_1)
    {
    }

    internal static unsafe void eav(ulong A_0, void* A_1)
    {
    }

    internal static unsafe void eaw(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// True once any load reason has been recorded; uint.MaxValue is the value that means no reason
    /// is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eax()
    {
        int num;
        if (__native_dllmain_reason != uint.MaxValue)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// True only when the recorded load reason equals 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eay()
    {
        return (byte)((__native_dllmain_reason == 1) ? 1 : 0) != 0;
    }

    /// <summary>
    /// True only when the recorded load reason equals 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eaz()
    {
        return (byte)((__native_dllmain_reason == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// True when no reason is recorded. Otherwise it is true only when the reason is neither 1 nor
    /// 0. For example, reason 2 gives true, while 1 or 0 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eba()
    {
        int num;
        if (__native_dllmain_reason != uint.MaxValue)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        if ((byte)num == 0)
        {
            return true;
        }
        int num2;
        if ((byte)((__native_dllmain_reason == 1) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0) ? 1 : 0) == 0)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return (byte)num2 != 0;
    }

    /// <summary>
    /// Throws a ModuleLoadHandlerException carrying both the original failure and the exception
    /// raised while handling it.
    /// </summary>
    internal static void ebb(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws; it never returns.
    /// </summary>
    internal static void ebc(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ebc(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the module uninitializer, so it runs when the module is unloaded.
    /// </summary>
    internal static void ebd(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Ignores cookie and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int ebh(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true when ebi() holds and crf is clear, or when
    /// ebj() holds, cri is clear and the native startup state is 0.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ebk()
    {
        int num;
        if (ebi() && !crf || ebj() && !cri && (int)__native_startup_state == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Reports the crh flag as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ebl()
    {
        return crh;
    }

    internal static void ebn()
    {
        crd = 0;
    }

    internal static void ebo()
    {
        crb = 0;
    }

    internal static void ebp()
    {
        cqs = false;
    }

    internal static void ebq()
    {
        cqq = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ebr()
    {
        cqy = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ebs()
    {
        crg = (CrtImplementationDetails.Progress.State)0;
    }

    internal static void ebt()
    {
        cqv = (CrtImplementationDetails.Progress.State)0;
    }

    /// <summary>
    /// Records the failure message in h's GCHandle before calling ebm, so if ebm throws, eci's
    /// catch reports a message naming this stage.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void ebv(CrtImplementationDetails.LanguageSupport* h)
    {
        ecl((ajz*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ebm();
    }

    /// <summary>
    /// Records its own failure message, then registers ece as the unload handler.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ebz(CrtImplementationDetails.LanguageSupport* h)
    {
        ecl((ajz*)h, "The C++ module failed to load during registration for the unload events.\n");
        ebd(ece);
    }

    /// <summary>
    /// Runs the app-domain exit callbacks through _app_exit_callback.
    /// </summary>
    [SecurityCritical]
    internal static void ecb()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears crf. If crr is set, _cexit runs, the native startup state
    /// returns to 0 and crr is cleared. cri is always cleared. Returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int ecc(void* cookie)
    {
        _exit_callback();
        crf = false;
        if (crr)
        {
            _cexit();
            __native_startup_state = (__enative_startup_state)0;
            crr = false;
        }
        cri = false;
        return 0;
    }

    /// <summary>
    /// Unload handler. It does nothing while crd is 0. Interlocked.Exchange lets only the first
    /// caller through, because only that caller sees crb's old value as 0. It decrements crj, runs
    /// the app-domain exit callbacks, and calls ecd only when the decrement reached 0. With crj at
    /// 2, only the callbacks run.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void ece(object source, EventArgs arguments)
    {
        if (crd != 0 && Interlocked.Exchange(ref crb, 1) == 0)
        {
            bool flag = Interlocked.Decrement(ref crj) == 0;
            ecb();
            if ((byte)(flag ? 1 : 0) != 0)
            {
                ecd();
            }
        }
    }

    /// <summary>
    /// Cleanup after a failed load: decrements crj, runs the exit callbacks, and calls ecd when the
    /// count reaches 0. If cleanup itself throws, ebb rethrows with both exceptions attached.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void ecf(CrtImplementationDetails.LanguageSupport* h, Exception innerException)
    {
        try
        {
            bool num = Interlocked.Decrement(ref crj) == 0;
            ecb();
            if (num)
            {
                ecd();
            }
        }
        catch (Exception nestedException)
        {
            ebb(innerException, nestedException);
        }
    }

    /// <summary>
    /// Sets up the message holder by allocating its GCHandle through ecj; ech frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* ecg(CrtImplementationDetails.LanguageSupport* h)
    {
        ecj((ajz*)h);
        return h;
    }

    [SecurityCritical]
    internal static unsafe void ech(CrtImplementationDetails.LanguageSupport* h)
    {
        eck((ajz*)h);
    }

    /// <summary>
    /// Load step wrapper. The empty try with a finally inside a prepared constrained region makes
    /// the crj increment and the flag update run together without interruption. If eca fails, the
    /// catch undoes the increment through ecf only when it happened, then throws a
    /// ModuleLoadException with the latest recorded message.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void eci(CrtImplementationDetails.LanguageSupport* h)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            ecl((ajz*)h, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref crj);
                flag = true;
            }
            eca(h);
        }
        catch (Exception nestedException)
        {
            if (flag)
            {
                ecf(h, nestedException);
            }
            ebc(ecm((ajz*)h), nestedException);
        }
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores its IntPtr in h; ecl later places the
    /// message string in it.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ajz* ecj(ajz* h)
    {
        System.IntPtr num = (System.IntPtr)GCHandle.Alloc(null);
        *(long*)h = (long)num;
        return h;
    }

    /// <summary>
    /// Frees the holder's GCHandle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void eck(ajz* h)
    {
        GCHandle gCHandle = (GCHandle)new System.IntPtr(*(long*)h);
        gCHandle.Free();
        *(ulong*)h = 0uL;
    }

    /// <summary>
    /// Replaces the handle's target with t, so the last message set is the one ecm reads.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ajz* ecl(ajz* h, string t)
    {
        GCHandle gCHandle = (GCHandle)new System.IntPtr(*(long*)h);
        gCHandle.Target = t;
        return h;
    }

    /// <summary>
    /// Reads the current message string back from the holder's GCHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string ecm(ajz* h)
    {
        GCHandle gCHandle = (GCHandle)new System.IntPtr(*(long*)h);
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// When ctu is set, rebuilds the GCHandle from it and returns it boxed; otherwise returns null.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe System.ValueType eco()
    {
        if (ctu != null)
        {
            System.IntPtr h = new System.IntPtr(ctu);
            return (System.ValueType)GCHandle.FromIntPtr(h);
        }
        return null;
    }

    /// <summary>
    /// Clears ctu before handing value to ecq, so the old handle value is not used again.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ecp(object value)
    {
        ctu = null;
        ecq(value);
    }

    /// <summary>
    /// True when ecr() returns a non-null lock object.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ect()
    {
        int num;
        if (ecr() == null)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// The first user creates the lock object and resets the count, then each call adds one. The
    /// first call leaves ctt at 1, the second at 2.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ecu()
    {
        if (!ect())
        {
            ecp(new object());
            ctt = 0;
        }
        ctt++;
    }

    /// <summary>
    /// Removes one user; when the count reaches 0, ecs runs. Calls must balance ecu.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ecv()
    {
        ctt--;
        if (ctt == 0)
        {
            ecs();
        }
    }

    /// <summary>
    /// Acquires the shared lock object's monitor; ecx must release it on the same thread.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ecw()
    {
        Monitor.Enter(ecr());
    }

    /// <summary>
    /// Releases the monitor that ecw took.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ecx()
    {
        Monitor.Exit(ecr());
    }

    /// <summary>
    /// Locks only if the lock object exists, and returns whether it did, so the caller knows
    /// whether a matching ecz is needed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ecy()
    {
        bool result = false;
        if (ect())
        {
            ecw();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Unlocks only if the lock object exists and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ecz()
    {
        bool result = false;
        if (ect())
        {
            ecx();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Registers a user through ecu, then confirms the lock object exists.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eda()
    {
        ecu();
        return ect();
    }

    /// <summary>
    /// Releases a user registered by eda.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void edb()
    {
        ecv();
    }

    /// <summary>
    /// Sets up the module exit list when eda succeeds: a 256-byte buffer is allocated, stored in
    /// encoded form as both begin and end (an empty list), and its capacity set to 32 entries of 8
    /// bytes. Returns 1 on success and 0 if eda fails.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool num = true;
        int result = 0;
        if (eda() == num)
        {
            System.IntPtr h = Marshal.AllocHGlobal(256);
            ctr = (delegate*<void>*)EncodePointer(h.ToPointer());
            cts = ctr;
            ctq = 32uL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain exit list, but returns 1 even when eda fails and nothing is
    /// allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool num = true;
        if (eda() == num)
        {
            System.IntPtr h = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(h.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that defines ThisModule, used by edd to resolve tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle edc()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the given pointer's value as a metadata method token. It resolves that token in this
    /// module and returns the method's real function pointer. A token value T is cast to int T
    /// before resolution.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> edd(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = edc();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        System.IntPtr pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
