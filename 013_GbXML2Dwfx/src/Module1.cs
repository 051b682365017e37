/*
 * Connects a gbXML-to-DWFx conversion to native code and runs the native module's load and unload
 * lifecycle. Extern declarations expose native routines for building DWF models, segments,
 * cameras, properties, strings and exceptions, along with C runtime helpers. Managed helpers look
 * up gbXML spaces and surfaces through namespaced XPath queries and map a surface type string to a
 * fixed unsigned code and a transparency. Initialize increments the shared counter acx and runs
 * akn. On failure it unwinds through Cleanup and throws a module load exception whose text is held
 * in a GCHandle slot. DomainUnload and Cleanup run the app exit callbacks and call akq only when
 * acx falls to zero, and a reference-counted lock object gates the allocation of the exit lists.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace GbXML2Dwfx
{
internal partial class Module1
{
	/// <summary>
	/// Tracks how far vtable setup has progressed, and ResetVtablesState sets it back to Unset.
	/// FixedAddressValueType gives each of these statics a single fixed address, so native code can
	/// keep a pointer to it for the life of the domain.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State initializedVtables;

	/// <summary>
	/// ResetDefaultDomainFlag clears this flag. Nothing else in this class reads it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static Progress.State initializedPerAppDomain;

	[FixedAddressValueType]
	internal static Progress.State initializedNative;

	/// <summary>
	/// DomainUnload sets this to 1 with Interlocked.Exchange, so its exit work runs at most once
	/// until ResetUninitialized clears it again.
	/// </summary>
	[FixedAddressValueType]
	internal static int isUninitialized;

	/// <summary>
	/// DomainUnload does nothing while this is zero, and ResetInitialized sets it back to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int isInitialized;

	[FixedAddressValueType]
	internal static Progress.State initializedPerProcess;

	/// <summary>
	/// Capacity in entries of the app-domain exit list. _initatexit_app_domain sets it to 32 when
	/// it allocates the list.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It is stored in EncodePointer form, so it must go through
	/// DecodePointer before it can be used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the used part of the exit list. It starts equal to the begin pointer, which marks the
	/// list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Number of InitializeLock calls not yet balanced by ReleaseLock. When it falls to zero,
	/// RemoveLockReference calls alf.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockReferenceCount;

	/// <summary>
	/// When non-null, GetLockHandle reads this as a GCHandle value. SetLock clears it before
	/// handing the new object to ald.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Windows API that reverses EncodePointer. Any pointer stored encoded, such as the exit list
	/// starts, has to pass through here before it is dereferenced.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// Windows API that scrambles a pointer value so the stored form is not a usable address. Both
	/// _initatexit methods store their list start in this form.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* Ptr);

	[DllImport("??1_Container_base0@std@@QAE@XZ", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyContainerBase(std._Container_base0* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InvalidParameterNoInfo();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// These externs carry no DllImport and have no managed body, so native code supplies their
	/// implementations. PreserveSig keeps each signature exactly as declared.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* GetExceptionMessage(DWFCore.DWFException* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetNextSegmentKey(DWFToolkit.DWFModel* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CloseSegment(DWFToolkit.DWFSegment* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroySegment(DWFToolkit.DWFSegment* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFProperty* ConstructProperty(DWFToolkit.DWFProperty* p0, DWFCore.DWFString* p1, DWFCore.DWFString* p2, DWFCore.DWFString* p3, DWFCore.DWFString* p4, DWFCore.DWFString* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddSegmentProperty(DWFToolkit.DWFSegment* p0, DWFToolkit.DWFProperty* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFSegment* CopySegment(DWFToolkit.DWFSegment* p0, DWFToolkit.DWFSegment* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OpenSegment(DWFToolkit.DWFSegment* p0, DWFCore.DWFString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FinishSegment(DWFToolkit.DWFSegment* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFSegment* OpenModelSegment(DWFToolkit.DWFModel* p0, DWFToolkit.DWFSegment* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CreateModelView(DWFToolkit.DWFModel* p0, DWFToolkit.DWFModel.teViewType p1, DWFCore.DWFString* p2, W3DCamera* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCameraField(W3DCamera* p0, float p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCameraPosition(W3DCamera* p0, float p1, float p2, float p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCameraTarget(W3DCamera* p0, float p1, float p2, float p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCameraUpVector(W3DCamera* p0, float p1, float p2, float p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCameraProjection(W3DCamera* p0, W3DCamera.teProjection p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OpenModel(DWFToolkit.DWFModel* p0, DWFToolkit.DWFContent* p1, DWFToolkit.DWFModel.tePolygonHandedness p2, DWFToolkit.DWFUnits.teType p3, double* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, uint p8, DWFToolkit.DWFPublisher.teMetadataVersion p9);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFContent* GetPublisherContent(DWFToolkit.DWFPackagePublisher* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFModel* ConstructModel(DWFToolkit.DWFModel* p0, DWFCore.DWFString* p1, DWFCore.DWFString* p2, DWFCore.DWFString* p3, DWFCore.DWFString* p4, DWFCore.DWFString* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFToolkit.DWFXPackagePublisher* ConstructPackagePublisher(DWFToolkit.DWFXPackagePublisher* p0, DWFCore.DWFFile* p1, DWFCore.DWFString* p2, DWFCore.DWFString* p3, DWFCore.DWFString* p4, DWFCore.DWFString* p5, DWFCore.DWFString* p6, DWFCore.DWFString* p7, [MarshalAs(UnmanagedType.U1)] bool p8);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFFile* ConstructFile(DWFCore.DWFFile* p0, DWFCore.DWFString* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe W3DCamera* CopyCamera(W3DCamera* p0, W3DCamera* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCamera(W3DCamera* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe W3DCamera* ConstructCamera(W3DCamera* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateToolkitMemory(ulong p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroySceneChangeHandler(DWFToolkit.DWFModelSceneChangeHandler* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCuttingPlane(TK_Cutting_Plane* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCuttingPlanes(TK_Cutting_Plane* p0, int p1, float* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyColor(TK_Color* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetColorChannel(TK_Color* p0, TK_Color.channel* p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeToolkitMemory(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyOpcodeHandler(BBaseOpcodeHandler* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFXMLSerializableBase* ConstructSerializableBase(DWFCore.DWFXMLSerializableBase* p0, DWFCore.DWFString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFString* ConstructString(DWFCore.DWFString* p0, sbyte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyFile(DWFCore.DWFFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AppendString(DWFCore.DWFString* p0, DWFCore.DWFString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFString* ConstructString(DWFCore.DWFString* p0, DWFCore.DWFString* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyString(DWFCore.DWFString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFString* ConstructString(DWFCore.DWFString* p0, char* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFException* ConstructException(DWFCore.DWFException* p0, DWFCore.DWFException* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyException(DWFCore.DWFException* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DWFCore.DWFException* ConstructException(DWFCore.DWFException* p0, char* p1, sbyte* p2, char* p3, uint p4, int p5);

	/// <summary>
	/// The @ prefix lets the C# keyword new be used as the method name.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("??3@YAXPAX@Z", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SwapContainerBase(std._Container_base0* p0, std._Container_base0* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TK_Polypoint* GetPolylineHandler(DWFToolkit.DWFSegment* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TK_Visibility* GetVisibilityHandler(DWFToolkit.DWFSegment* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TK_Shell* GetShellHandler(DWFToolkit.DWFSegment* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TK_Status SetShellFaces(TK_Shell* p0, int p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TK_Status SetPolyhedronPoints(TK_Polyhedron* p0, int p1, float* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetPolypointPoints(TK_Polypoint* p0, int p1, float* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float sqrtf(float p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float sinf(float p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float cosf(float p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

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

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __set_app_type(int p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _configthreadlocale(int p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* __p__commode();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _XcptFilter(uint p0, _EXCEPTION_POINTERS* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* __p__fmode();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _query_new_mode();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __wgetmainargs(int* p0, char*** p1, char*** p2, int p3, _startupinfo* p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	/// <summary>
	/// This two-pointer overload ignores both of its arguments and returns without doing any work.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1)
	{
	}

	/// <summary>
	/// Destruction goes through the shared opcode-handler destructor by casting the pointer.
	/// DestroyMatrix takes the same route for TK_Matrix.
	/// </summary>
	internal static unsafe void DestroyVisibility(TK_Visibility* b)
	{
		DestroyOpcodeHandler((BBaseOpcodeHandler*)b);
	}

	internal static unsafe void DestroyMatrix(TK_Matrix* b)
	{
		DestroyOpcodeHandler((BBaseOpcodeHandler*)b);
	}

	/// <summary>
	/// Forwards to ahm. DestroyBt, DestroyEl and DestroyEm forward in the same way to ahv, aje and
	/// ajg.
	/// </summary>
	internal static unsafe void DestroyBs(std.bs* b)
	{
		ahm(b);
	}

	internal static unsafe void DestroyBt(std.bt* b)
	{
		ahv(b);
	}

	/// <summary>
	/// Maps a gbXML surfaceType string to a fixed unsigned code. Matching is exact and
	/// case-sensitive. Window, door and skylight types share one value, the three floor types share
	/// another, and Air shares its value with the three underground types. Any other string,
	/// including "roof" in lower case, an empty string or null, falls to the default 9081488. For
	/// example, "ExteriorWall" yields 2929285 and "SlidingDoor" yields 16770482.
	/// </summary>
	internal static uint GetSurfaceColor(string surfaceType)
	{
		switch (surfaceType)
		{
		case "Roof":
			return 10030886u;
		case "Air":
			return 2912178u;
		case "Ceiling":
			return 16757439u;
		case "ExteriorWall":
			return 2929285u;
		case "FixedWindow":
		case "NonSlidingDoor":
		case "OperableSkylight":
		case "OperableWindow":
		case "SlidingDoor":
		case "FixedSkylight":
			return 16770482u;
		case "InteriorFloor":
		case "RaisedFloor":
		case "SlabOnGrade":
			return 13390181u;
		case "InteriorWall":
			return 8316355u;
		case "UndergroundCeiling":
		case "UndergroundSlab":
		case "UndergroundWall":
			return 2912178u;
		default:
			return 9081488u;
		}
	}

	/// <summary>
	/// Gives Air 0.9 and every window, door and skylight type 0.75. Walls, roofs, floors, unknown
	/// strings and null all get the default 0.5. The case labels match the opening types in
	/// GetSurfaceColor, so a new opening type needs adding in both switches.
	/// </summary>
	internal static float GetSurfaceTransparency(string surfaceType)
	{
		switch (surfaceType)
		{
		case "Air":
			return 0.9f;
		case "FixedWindow":
		case "NonSlidingDoor":
		case "OperableSkylight":
		case "OperableWindow":
		case "SlidingDoor":
		case "FixedSkylight":
			return 0.75f;
		default:
			return 0.5f;
		}
	}

	/// <summary>
	/// Builds an XPath 1.0 string literal, since that version has no escape character for quotes.
	/// "abc" becomes 'abc', and it's becomes "it's". A value holding both quote kinds, such as
	/// a'b"c, becomes concat('a',"'",'b"c'), in which each apostrophe is lifted out into its own
	/// double-quoted piece. A null value throws at Contains, so callers reject null and empty ids
	/// first.
	/// </summary>
	private static string ToXPathLiteral(string value)
	{
		if (!value.Contains("'"))
		{
			return "'" + value + "'";
		}
		if (!value.Contains("\""))
		{
			return "\"" + value + "\"";
		}
		return "concat('" + value.Replace("'", "',\"'\",'") + "')";
	}

	/// <summary>
	/// Returns null when the id is null or empty, when there is no navigator, or when no Space
	/// matches. The query searches the whole document with // and takes the first gb:Space whose id
	/// attribute equals spaceIdRef. The method then walks every node in that Space's subtree.
	/// </summary>
	internal static string GetSpaceName(string spaceIdRef, XPathNavigator navigator)
	{
		string result = null;
		if (string.IsNullOrEmpty(spaceIdRef))
		{
			return result;
		}
		if (navigator == null)
		{
			return result;
		}
		// Passing the id through ToXPathLiteral keeps an id containing quotes as one literal,
		// instead of letting it end the predicate early.
		string xPath = "//gb:Space[@id=" + ToXPathLiteral(spaceIdRef) + "]";
		// The gb prefix has to be bound on each call. In XPath 1.0 an unprefixed element name
		// matches only elements in no namespace, so Space in the gbXML namespace would never be
		// found.
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(navigator.NameTable);
		xmlNamespaceManager.AddNamespace("gb", "http://www.gbxml.org/schema");
		XPathNavigator xPathNavigator = navigator.SelectSingleNode(xPath, xmlNamespaceManager);
		if (xPathNavigator != null)
		{
			XmlReader xmlReader = xPathNavigator.ReadSubtree();
			if (xmlReader.Read())
			{
				do
				{
					// xmlReader.Name is the qualified name, so only unprefixed Name elements
					// match. Because the loop continues after each match, a later Name element in
					// the subtree, including a nested one, overwrites an earlier one, and the last
					// one wins.
					if (xmlReader.Name == "Name")
					{
						result = xmlReader.ReadString();
					}
				}
				while (xmlReader.Read());
			}
		}
		return result;
	}

	/// <summary>
	/// Returns "" when the id is null or empty, when there is no navigator, or when no Surface
	/// matches. It can still return null when the matched Surface has no surfaceType attribute,
	/// because GetAttribute returns null in that case.
	/// </summary>
	internal static string GetSurfaceType(string surfaceIdRef, XPathNavigator navigator)
	{
		string result = "";
		if (string.IsNullOrEmpty(surfaceIdRef))
		{
			return result;
		}
		if (navigator == null)
		{
			return result;
		}
		string xPath = "//gb:Surface[@id=" + ToXPathLiteral(surfaceIdRef) + "]";
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(navigator.NameTable);
		xmlNamespaceManager.AddNamespace("gb", "http://www.gbxml.org/schema");
		XPathNavigator xPathNavigator = navigator.SelectSingleNode(xPath, xmlNamespaceManager);
		if (xPathNavigator != null)
		{
			XmlReader xmlReader = xPathNavigator.ReadSubtree();
			if (xmlReader.Read())
			{
				// The first Read normally lands on the selected Surface element itself, so this
				// loop usually exits at once. The loop only matters if that node's qualified name
				// is not exactly Surface. If the subtree runs out first, the method returns "".
				while (xmlReader.Name != "Surface")
				{
					if (!xmlReader.Read())
					{
						return result;
					}
				}
				return xmlReader.GetAttribute("surfaceType");
			}
		}
		return result;
	}

	internal static unsafe void DestroyEl(std.el* b)
	{
		aje(b);
	}

	internal static unsafe void DestroyEm(std.em* b)
	{
		ajg(b);
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason equals uint.MaxValue. Otherwise it returns false
	/// only for reasons 0 and 1. Traced: uint.MaxValue gives true, 0 gives false, 1 gives false and
	/// 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		int num;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		if ((byte)num == 0)
		{
			return true;
		}
		int result;
		if ((byte)((__native_dllmain_reason == 1u) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0u) ? 1 : 0) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Keeps both the failure that stopped the load and the one raised while cleaning up after it.
	/// Cleanup passes null as nestedException when the second throw was not an Exception.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Hands the handler to the ModuleUninitializer._ModuleUninitializer instance.
	/// InitializeUninitializer uses this to attach DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Ignores the cookie and always returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true in two cases: ajv() holds while act is false, or ajw() holds while acw is false
	/// and the native startup state is still __uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int num;
		if ((ajv() && !act) || (ajw() && !acw && __native_startup_state == __enative_startup_state.__uninitialized))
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
	/// Reports acv directly. Nothing in this class assigns it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return acv;
	}

	/// <summary>
	/// This method and the Reset helpers after it each return one flag or state to its starting
	/// value. None of them touches acx or the lock count.
	/// </summary>
	internal static void ResetInitialized()
	{
		isInitialized = 0;
	}

	internal static void ResetUninitialized()
	{
		isUninitialized = 0;
	}

	internal static void ResetDefaultDomainFlag()
	{
		isDefaultDomain = false;
	}

	internal static void ResetVtablesState()
	{
		initializedVtables = Progress.State.Unset;
	}

	internal static void ResetNativeState()
	{
		initializedNative = Progress.State.Unset;
	}

	internal static void ResetPerProcessState()
	{
		initializedPerProcess = Progress.State.Unset;
	}

	internal static void ResetPerAppDomainState()
	{
		initializedPerAppDomain = Progress.State.Unset;
	}

	/// <summary>
	/// The message is set before ajz runs, so if ajz fails, GetHandleMessage returns this text for
	/// the module load exception.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* b)
	{
		SetHandleMessage((ep*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ajz();
	}

	/// <summary>
	/// Sets the failure text first, then attaches DomainUnload so the exit callbacks run when the
	/// domain unloads.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void InitializeUninitializer(LanguageSupport* b)
	{
		SetHandleMessage((ep*)b, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	/// <summary>
	/// Runs the callbacks registered for the current app domain through _app_exit_callback.
	/// </summary>
	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears act. If ada is set, it then calls _cexit, returns the native
	/// startup state to __uninitialized and clears ada, so a later NeedsInitialization can report
	/// true again. It clears acw last, ignores the cookie and returns 0.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int DefaultDomainExitCallback(void* cookie)
	{
		_exit_callback();
		act = false;
		if (ada)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			ada = false;
		}
		acw = false;
		return 0;
	}

	/// <summary>
	/// Does its work only once the module is initialized and only for the first caller, because
	/// Interlocked.Exchange returns the old value of isUninitialized. It decrements acx before
	/// running the callbacks but remembers whether it reached zero, so only the last user calls
	/// akq, and akq runs after the callbacks. PrePrepareMethod and the reliability contract prepare
	/// the method in advance so it can run during unload.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (isInitialized != 0 && Interlocked.Exchange(ref isUninitialized, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref acx) == 0;
			RunAppExitCallbacks();
			if (flag)
			{
				akq();
			}
		}
	}

	/// <summary>
	/// Undoes the acx increment made by Initialize after a failed load. The app exit callbacks run
	/// either way, and akq follows them only when this was the last reference. Any throw from this
	/// work is rethrown as a nested module load exception that still carries innerException.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(LanguageSupport* b, Exception innerException)
	{
		try
		{
			if (Interlocked.Decrement(ref acx) == 0)
			{
				RunAppExitCallbacks();
				akq();
			}
			else
			{
				RunAppExitCallbacks();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle message slot at the start of b and returns b. It must run before
	/// SetHandleMessage or Initialize, and DestroyLanguageSupport frees the slot afterwards.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* b)
	{
		AllocateHandle((ep*)b);
		return b;
	}

	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupport(LanguageSupport* b)
	{
		FreeHandle((ep*)b);
	}

	/// <summary>
	/// Sets a generic failure text, then counts this load in acx before calling akn. The increment
	/// and the flag are set inside the finally block of an empty try within a constrained region,
	/// so a thread abort cannot separate them. The flag therefore tells the catch blocks exactly
	/// whether Cleanup has an increment to undo. Either way, the method throws a
	/// ModuleLoadException with whatever message the slot holds at that moment.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Initialize(LanguageSupport* b)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleMessage((ep*)b, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref acx);
				flag = true;
			}
			// akn may replace the slot's text through SetHandleMessage, so a failure reports the
			// most recent step's message instead of the generic one.
			akn(b);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				Cleanup(b, innerException);
			}
			ThrowModuleLoadException(GetHandleMessage((ep*)b), innerException);
		}
		catch
		{
			if (flag)
			{
				Cleanup(b, null);
			}
			ThrowModuleLoadException(GetHandleMessage((ep*)b), null);
		}
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and writes its 64-bit value into the first 8
	/// bytes of b. The other handle helpers read that same 8-byte slot back.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ep* AllocateHandle(ep* b)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)b = intPtr.ToInt64();
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(ep* b)
	{
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)b = 0L;
	}

	/// <summary>
	/// Replaces the handle's target with t, leaving the handle itself unchanged, and returns b so
	/// calls can be chained. The slot must already hold a handle from AllocateHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ep* SetHandleMessage(ep* b, string t)
	{
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return b;
	}

	/// <summary>
	/// Returns the current target cast to string, which is null until SetHandleMessage has stored a
	/// message.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GetHandleMessage(ep* b)
	{
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns the GCHandle behind lockHandle, boxed as a ValueType, or null when lockHandle is
	/// null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr value = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Clears lockHandle first and then passes the new lock object to ald.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLock(object value)
	{
		lockHandle = null;
		ald(value);
	}

	/// <summary>
	/// Decides only by whether ale() returns null. lockHandle is not consulted.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		int num;
		if (ale() == null)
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
	/// The first reference creates a fresh lock object and resets the count to 0 before the
	/// increment. A first call therefore leaves the count at 1, and a second call leaves it at 2.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockReference()
	{
		if (!IsLockCreated())
		{
			SetLock(new object());
			lockReferenceCount = 0;
		}
		lockReferenceCount++;
	}

	/// <summary>
	/// When the count reaches exactly zero, alf is called. Each decrement must match an earlier
	/// AddLockReference.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		lockReferenceCount--;
		if (lockReferenceCount == 0)
		{
			alf();
		}
	}

	/// <summary>
	/// Monitor.Enter throws on a null object, so this requires the lock to exist. TryEnterLock
	/// checks that first.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(ale());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(ale());
	}

	/// <summary>
	/// Enters the lock only when it exists and reports whether it did. A true result must be
	/// matched by an exit.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Every call adds a reference, even when the lock already exists, so each call needs a
	/// matching ReleaseLock. It returns whether a lock object is now present.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockCreated();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Allocates 256 bytes of unmanaged memory and stores its address encoded in adj. adk starts
	/// equal to adj, which means the list is empty, and adi records 32 entries of 8 bytes each. It
	/// returns 1 only when a lock exists after InitializeLock, and 0 otherwise.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (InitializeLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			adj = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			adk = adj;
			adi = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the app-domain exit list in the same way, with 256 bytes for 32 eight-byte entries
	/// and start equal to end. Unlike _initatexit_m, it returns 1 even when no lock was obtained.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (InitializeLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Calls alp first, then copies _fmode and _commode into the runtime's own variables through
	/// the pointers that __p__fmode and __p__commode return. It calls _configthreadlocale(-1) only
	/// when __globallocalestatus is -1.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeCrtModes()
	{
		alp();
		*(__p__fmode()) = _fmode;
		*(__p__commode()) = _commode;
		if (__globallocalestatus == -1)
		{
			_configthreadlocale(-1);
		}
	}

	/// <summary>
	/// Returns the handle of the module that defines ThisModule, which ResolveFunctionPointer uses
	/// to resolve method tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Reads the pointer's value as a metadata method token. The value is narrowed to int, so only
	/// its low 32 bits count. The token is resolved in this module to a method handle, and the
	/// method's native entry point is returned as a function pointer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Returns 0 without doing any work.
	/// </summary>
	internal static int _wsetargv()
	{
		return 0;
	}
}
}
