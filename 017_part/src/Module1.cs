/*
 * Collects the platform-invoke declarations and small helpers that a mixed managed and native
 * module calls into: Win32, COM, ATL and MFC entry points; stub COM methods for a data object,
 * shell folder, shell view and enumerator that mostly return E_NOTIMPL; and class factories that
 * refuse aggregation. Managed start-up runs through InitializeLanguageSupport, which adds a
 * reference to the shared counter ahd and keeps a failure message in a GC handle while the later
 * steps run. Shutdown runs through Cleanup or DomainUnload, which drop that reference, run the
 * app-domain exit callbacks and call bax when the count reaches zero. A reference-counted lock,
 * added through AcquireLock, gates the two exit-list initializers, each of which allocates a
 * 256-byte block of 32 function-pointer slots. Defining DEBUG here keeps the Debug.WriteLine
 * traces in DataObjectGetData, because those calls compile only when that symbol is defined.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// HRESULT returned by the COM stubs below for each operation they leave unimplemented, and by
    /// DataObjectGetData for every clipboard format except the one it forwards to aip.
    /// </summary>
    private const int E_NOTIMPL = unchecked((int)0x80004001);
    /// <summary>
    /// Returned by the Create*Instance factories when an outer object is given and ppv is null, so
    /// nothing is written through a null pointer.
    /// </summary>
    private const int E_POINTER = unchecked((int)0x80004003);
    /// <summary>
    /// ThrowHResult compares hr against this code so that out-of-memory failures call
    /// AfxThrowMemoryException before AfxThrowOleException is reached.
    /// </summary>
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
    /// <summary>
    /// Returned by each Create*Instance factory when a non-null outer object is passed, after the
    /// caller's output pointer has been set to zero.
    /// </summary>
    private const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);

    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
    /// code can hold a pointer to it; ResetVtablesState puts it back to the default Progress.State.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesState;

    /// <summary>
    /// Cleared back to false by ResetIsDefaultDomain; like the other pinned fields it stays at a
    /// fixed address.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    /// <summary>
    /// Progress of the native start-up phase; ResetNativeState returns it to the default State
    /// value.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeState;

    /// <summary>
    /// Progress of per-process initialization; cleared by ResetPerProcessState.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessState;

    /// <summary>
    /// Guard for app-domain teardown: DomainUnload swaps it from 0 to 1 with Interlocked.Exchange,
    /// so only the first unload event of an initialized module runs the teardown.
    /// ResetUninitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// DomainUnload does nothing while this is 0; ResetInitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;

    /// <summary>
    /// Progress of per-app-domain initialization; cleared by ResetPerAppDomainState.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainState;

    /// <summary>
    /// Capacity of the app-domain exit list in slots; _initatexit_app_domain sets it to 32, which
    /// matches its 256-byte block at 8 bytes per function pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the app-domain exit list, stored in EncodePointer form, so it has to pass through
    /// DecodePointer before it can be dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// End of the used part of the app-domain exit list; it is set equal to the encoded start, so a
    /// fresh list holds no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Number of lock references currently held; AddLockReference restarts it at 0 when it creates
    /// a lock object, and RemoveLockReference calls bbm when it falls to exactly 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockCount;

    /// <summary>
    /// Raw GCHandle value for the lock object as GetLockHandle reads it; null means no handle, and
    /// SetLockObject clears it before handing the new object to bbk.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Reverses EncodePointer; the exit-list pointers in this class are stored encoded, so this
    /// call is needed to turn them back into addresses.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Used by both exit-list initializers so that the list start is kept only in encoded form in
    /// the static fields.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// ReleaseContextNode passes this the first pointer-sized field of its node.
    /// </summary>
    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeContextHandle(void* p0);

    /// <summary>
    /// Counterpart of InitializeCriticalSectionAndSpinCount for a section initialized through
    /// InitCriticalSection.
    /// </summary>
    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Returns nonzero on success; InitCriticalSection treats 0 as failure and then reads
    /// GetLastError.
    /// </summary>
    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* p0, uint p1);

    /// <summary>
    /// Supplies the Win32 code that InitCriticalSection and ThrowLastError map to an HRESULT; it
    /// has to be read straight after the failing call, before another API call can replace the
    /// thread's last error.
    /// </summary>
    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    [DllImport("CoreMessaging.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ResolveAnsiName(sbyte* p0);

    [DllImport("CoreMessaging.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteException(CException* p0);

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// One-argument delete, used by FreeObject, CreateImageListManager, DestroyImageListManager and
    /// DeleteWndHolder; the two-argument delete defined further down has an empty body instead.
    /// </summary>
    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Raw allocation in bytes; CreateImageListManager requests 32 and checks the result for null
    /// before constructing anything in it.
    /// </summary>
    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GlobalUnlock(void* p0);

    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalLock(void* p0);

    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalAlloc(uint p0, ulong p1);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint RegisterClipboardFormatW(char* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlInternalQueryInterface(void* p0, ATL._ATL_INTMAP_ENTRY* p1, _GUID* p2,
        void** p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlRegisterClassCategoriesHelper(_GUID* p0, ATL._ATL_CATMAP_ENTRY* p1, int p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlLoadTypeLib(HINSTANCE__* p0, char* p1, char** p2, ITypeLib** p3);

    /// <summary>
    /// Frees the BSTR that FreeBstr reads from the first field of a CComBSTR.
    /// </summary>
    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SysFreeString(char* p0);

    /// <summary>
    /// Called by ThrowHResult only for E_OUTOFMEMORY.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringLen(char* p0);

    /// <summary>
    /// GetFileNameOffset advances with this rather than by a fixed single char, so the walk follows
    /// whatever this call returns as the next character position.
    /// </summary>
    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* CharNextW(char* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlGetPerUserRegistration(bool* p0);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* GetResourceInstanceAt(ATL.CAtlBaseModule* p0, int p1);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HRSRC__* FindResourceExW(HINSTANCE__* p0, char* p1, char* p2, ushort p3);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LockResource(void* p0);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlComModuleGetClassObject(ATL._ATL_COM_MODULE70* p0, _GUID* p1, _GUID* p2,
        void** p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MAINTAIN_STATE2* ConstructMaintainState(AFX_MAINTAIN_STATE2* p0, AFX_MODULE_STATE* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetStaticModuleState();

    [DllImport("api-ms-win-core-util-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyMaintainState(AFX_MAINTAIN_STATE2* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlCreateRegistrar(IRegistrar** p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtlUpdateRegistryFromResourceD(HINSTANCE__* p0, char* p1, int p2,
        ATL._ATL_REGMAP_ENTRY* p3, IRegistrar* p4);

    [DllImport("api-ms-win-core-libraryloader-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsAtlStringEmpty(ATL.bv* p0);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CoTaskMemAlloc(ulong p0);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CoTaskMemFree(void* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HBITMAP__* LoadBitmapW(HINSTANCE__* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructString(AString* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructString(AString* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ConcatStrings(AString* p0, AString* p1, AString* p2);

    [DllImport("api-ms-win-core-libraryloader-l2-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyString(AString* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* GetProductString(ManageProduct* p0, AString* p1,
        [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetStringBuffer(AString* p0);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringFromGUID2(_GUID* p0, char* p1, int p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocString(char* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ManageProduct* GetProductManager();

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetAtlStringBuffer(ATL.bv* p0);

    /// <summary>
    /// DestroyDisplayItem calls this with the DisplayItem pointer cast to ATL.cq*, so the item is
    /// handled as that string type from its first byte.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAtlString(ATL.cq* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int memcpy_s(void* p0, ulong p1, void* p2, ulong p3);

    /// <summary>
    /// Last call in ThrowHResult; it receives hr for every code, including E_OUTOFMEMORY if the
    /// memory-exception call returns.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cq* ConstructAtlString(ATL.cq* p0, char* p1);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void AfxOleUnlockApp();

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void AfxOleLockApp();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitAppInstance(CWinApp* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AfxTermExtensionModule(AFX_EXTENSION_MODULE* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool AddResourceInstance(ATL.CAtlBaseModule* p0, HINSTANCE__* p1);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* InitString(AString* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetStringChars(AString* p0);

    [DllImport("api-ms-win-core-libraryloader-l1-2-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDynLinkLibrary* ConstructDynLinkLibrary(CDynLinkLibrary* p0, AFX_EXTENSION_MODULE* p1, int p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AfxInitExtensionModule(AFX_EXTENSION_MODULE* p0, HINSTANCE__* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern int QueryAppState();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ExitAppInstance(CWinApp* p0);

    /// <summary>
    /// DestroyApp calls this with the app object cast to its CWinApp base at the same address.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyWinApp(CWinApp* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWinApp* ConstructWinApp(CWinApp* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AtlCallTermFunc(ATL._ATL_MODULE70* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* AssignString(AString* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CheckAnsiName(sbyte* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* GuidToString(GUIDvalue* p0, AString* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GUIDvalue* ConstructGuid(GUIDvalue* p0, _GUID* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GUIDvalue* ConstructGuid(GUIDvalue* p0, GUIDconstructionOption p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GUIDvalue* ConstructGuid(GUIDvalue* p0, GUIDvalue* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _GUID* GetGuidData(GUIDvalue* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* BuildGuidPath(AString* p0, GUIDvalue* p1, AString* p2, GUIDvalue* p3,
        AString* p4);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FileVersionNumbers* ConstructVersionNumbers(FileVersionNumbers* p0, int p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReplaceChar(ATL.cq* p0,
        [MarshalAs(UnmanagedType.U2)] char p1,
        [MarshalAs(UnmanagedType.U2)] char p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator.info* ConstructAllocatorInfo(TreeNodeAllocator.info* p0,
        TreeNodeAllocator.info* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RegisterAllocation(TreeNodeAllocator* p0, TreeNodeAllocator.info* p1, type_info* p2,
        [MarshalAs(UnmanagedType.U1)] bool p3, void* p4, uint p5, ulong p6);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAllocator(TreeNodeAllocator* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator* ConstructAllocator(TreeNodeAllocator* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateNode(TreeNodeAllocator* p0, TreeNodeAllocator.info* p1, type_info* p2,
        [MarshalAs(UnmanagedType.U1)] bool p3, uint p4, ulong p5, void* p6);

    /// <summary>
    /// Shared teardown for the six ReleaseInfo* wrappers, which each cast their own pointer to
    /// TreeNodeAllocator.info* before calling it.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAllocatorInfo(TreeNodeAllocator.info* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TreeNodeAllocator.info* ConstructAllocatorInfo(TreeNodeAllocator.info* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateBytes(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WriteJournalComment(AString* p0,
        [MarshalAs(UnmanagedType.U1)] bool p1,
        [MarshalAs(UnmanagedType.U1)] bool p2,
        JournalCommentOutput p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PostMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int stdMessageBox(AString* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructString(AString* p0,
        ATL.cq* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cq* AssignAtlString(ATL.cq* p0,
        char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ILFree(_ITEMIDLIST_RELATIVE* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void RaiseFailure();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareToChars(AString* p0, char* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetStringLength(AString* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GUIDvalue* ConstructGuid(GUIDvalue* p0, AString* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool SplitPath(AString* p0, AString* p1, AString* p2,
        AString* p3,
        AString* p4);

    /// <summary>
    /// ReleaseMutexHandle passes back this call's result unchanged: nonzero on success, zero on
    /// failure.
    /// </summary>
    [DllImport("api-ms-win-core-synch-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseMutex(void* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObjectEx(void* p0, uint p1, int p2);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _ITEMID_CHILD* ILFindLastID(_ITEMIDLIST_RELATIVE* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lstrcmpiW(char* p0, char* p1);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _ITEMIDLIST_ABSOLUTE* ILCombine(_ITEMIDLIST_ABSOLUTE* p0,
        _ITEMIDLIST_RELATIVE* p1);

    /// <summary>
    /// CloseHandleObject calls this only for a non-null handle and then zeroes the stored value, so
    /// calling it a second time closes nothing.
    /// </summary>
    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* p0);

    [DllImport("%XSystemRoot%\\system32\\kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2);

    [DllImport("api-ms-win-core-com-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyCmdTarget(CCmdTarget* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GUIDvalue* AssignGuid(GUIDvalue* p0, GUIDvalue* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DbgWarnSuppressKey* getDbgWarnDontSuppress();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void dbgWarn(int p0,
        AString* p1,
        AString* p2,
        AString* p3,
        AString* p4,
        DbgWarnSeverity p5, DbgWarnSuppressKey p6, int p7,
        [MarshalAs(UnmanagedType.U1)] bool p8, AString* p9);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* CopyString(AString* p0, AString* p1);

    [DllImport("api-ms-win-core-string-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5,
        sbyte* p6, int* p7);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructString(AString* p0, AString* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cq* AssignAtlString(ATL.cq* p0, ATL.cq* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.bv* ConstructAtlStringWithManager(ATL.bv* p0, ATL.IAtlStringMgr* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cq* ConstructAtlString(ATL.cq* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAtlStringBuffer(ATL.bv* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cq* ConstructAtlString(ATL.cq* p0, ATL.cq* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeHeapBlock(void* p0);

    [DllImport("api-ms-win-core-heap-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ReallocHeapBlock(uint p0, ulong p1, void* p2);

    [DllImport("api-ms-win-core-rect-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DestroyWindow(HWND__* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteDC(HDC__* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DestroyIcon(HICON__* p0);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteObject(void* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ImageList_Add(_IMAGELIST* p0, HBITMAP__* p1, HBITMAP__* p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DrawIconEx(HDC__* p0, int p1, int p2, HICON__* p3, int p4, int p5, uint p6,
        HBRUSH__* p7, uint p8);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetStockObject(int p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* SelectObject(HDC__* p0, void* p1);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ImageList_GetImageInfo(_IMAGELIST* p0, int p1, _IMAGEINFO* p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* GetDC(HWND__* p0);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _IMAGELIST* ImageList_Create(int p0, int p1, uint p2, int p3, int p4);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _IMAGELIST* GetImageListHandle(CImageList* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ImageList_SetImageCount(_IMAGELIST* p0, uint p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HICON__* ImageList_GetIcon(_IMAGELIST* p0, int p1, uint p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ImageList_GetImageCount(_IMAGELIST* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong SHGetFileInfoW(char* p0, uint p1, _SHFILEINFOW* p2, uint p3, uint p4);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AttachImageList(CImageList* p0, _IMAGELIST* p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SHGetImageList(int p0, _GUID* p1, void** p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateImageList(CImageList* p0, int p1, int p2, uint p3, int p4, int p5);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ImageList_ReplaceIcon(_IMAGELIST* p0, int p1, HICON__* p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HICON__* LoadIconW(HINSTANCE__* p0, char* p1);

    [DllImport("api-ms-win-core-winrt-error-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteImageList(CImageList* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyImageList(CImageList* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CImageList* ConstructImageList(CImageList* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long DefWindowProcW(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SetWindowLongPtrW(HWND__* p0, int p1, long p2);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetWindowLongPtrW(HWND__* p0, int p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int KillTimer(HWND__* p0, ulong p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* SetFocus(HWND__* p0);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

    [DllImport("api-ms-win-core-rect-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* CreateWindowExW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6,
        int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    [DllImport("api-ms-win-core-winrt-l1-1-0.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort RegisterClassW(tagWNDCLASSW* p0);

    [DllImport("user32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HICON__* LoadCursorW(HINSTANCE__* p0, char* p1);

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetClassInfoW(HINSTANCE__* p0, char* p1, tagWNDCLASSW* p2);

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _ITEMIDLIST_RELATIVE* ILClone(_ITEMIDLIST_RELATIVE* p0);

    [DllImport("shell32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* p0);

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ReleaseNativeObject(void* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _recalloc(void* p0, ulong p1, ulong p2);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InternalDllMain(HINSTANCE__* p0, uint p1, void* p2);

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern int AfxIsModuleDll();

    [DllImport("mfc140ud.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* AfxGetInstanceHandleHelper();

    /// <summary>
    /// ConstructPostRawDllMain and DestroyPostRawDllMain call this with a null module handle and a
    /// null reserved pointer, passing reason 1 and reason 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RawDllMain(HINSTANCE__* p0, uint p1, void* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Called by UninitializeDefaultDomain only while ahg is set.
    /// </summary>
    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("msvcp140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("ucrtbased.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Ignores its argument and always returns 0; NullHandler2 and NullHandler3 further down have
    /// the same body.
    /// </summary>
    internal static int NullHandler1(int A_0)
    {
        return 0;
    }

    /// <summary>
    /// Dispatches on the requested clipboard format: format lb goes to aip with the same three
    /// arguments and its HRESULT is returned, while 1, 13, kz and kx only write a trace line. Every
    /// other path, including formats that match nothing, ends in E_NOTIMPL and leaves pMedium
    /// unwritten. pFormatEtcIn must be non-null because it is read without a check.
    /// </summary>
    internal static unsafe int DataObjectGetData(CollaborateDataObject* n, /*[In]*/ tagFORMATETC* pFormatEtcIn, /*[Out]*/ tagSTGMEDIUM* pMedium)
    {
        // tagFORMATETC starts with its 16-bit cfFormat member, so this reads the requested format;
        // a CF_UNICODETEXT request, for example, carries 13.
        ushort cf = *((ushort*)pFormatEtcIn);
        // 1 and 13 are the standard CF_TEXT and CF_UNICODETEXT values; both branches only trace
        // and then fall through to E_NOTIMPL.
        if (cf == 1)
        {
            Debug.WriteLine("GetData(CF_TEXT)");
        }
        else if (cf == 13)
        {
            Debug.WriteLine("GetData(CF_UNICODETEXT)");
        }
        else if (cf == lb)
        {
            // The only branch that can produce data; whatever aip returns, success or failure,
            // reaches the caller as is.
            return aip(n, pFormatEtcIn, pMedium);
        }
        else if (cf == kz)
        {
            Debug.WriteLine("GetData(CF_FILENAME)");
        }
        else if (cf == kx)
        {
            Debug.WriteLine("GetData(CFSTR_SHELLURL)");
        }
        // Reached by the traced formats as well as by any format that matched no branch.
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: returns E_NOTIMPL for every request, and the caller's medium is neither read nor
    /// written.
    /// </summary>
    internal static unsafe int DataObjectGetDataHere(CollaborateDataObject* n, /*[In]*/ tagFORMATETC* pFormatEtc, /*[In]*/ tagSTGMEDIUM* pMedium)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: gives E_NOTIMPL for every format, including the one DataObjectGetData serves, so a
    /// caller that checks availability first gets no positive answer here.
    /// </summary>
    internal static unsafe int DataObjectQueryGetData(CollaborateDataObject* n, /*[In]*/ tagFORMATETC* pFormatEtc)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: pFormatEtcOut is not written, so its contents are the caller's own on return.
    /// </summary>
    internal static unsafe int DataObjectGetCanonicalFormatEtc(CollaborateDataObject* n, /*[In]*/ tagFORMATETC* pFormatEtcIn,
        /*[Out]*/ tagFORMATETC* pFormatEtcOut)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: the medium is neither stored nor released, whatever fRelease says.
    /// </summary>
    internal static unsafe int DataObjectSetData(CollaborateDataObject* n, /*[In]*/ tagFORMATETC* pFormatEtc, /*[In]*/ tagSTGMEDIUM* pMedium, /*[In]*/ int fRelease)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: ppEnumFormatEtc is not written, so the caller's variable keeps its previous value.
    /// </summary>
    internal static unsafe int DataObjectEnumFormatEtc(CollaborateDataObject* n,
        /*[In]*/ uint dwDirection,
        /*[Out]*/ IEnumFORMATETC** ppEnumFormatEtc)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: no advise connection is made and pdwConnection is not written.
    /// </summary>
    internal static unsafe int DataObjectDAdvise(CollaborateDataObject* n,
        /*[In]*/ tagFORMATETC* pFormatEtc, /*[In]*/ uint advf,
        /*[In]*/ IAdviseSink* pAdvSink, /*[Out]*/ uint* pdwConnection)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: there are no connections to remove, so every dwConnection gets E_NOTIMPL.
    /// </summary>
    internal static unsafe int DataObjectDUnadvise(CollaborateDataObject* n, /*[In]*/ uint dwConnection)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: ppEnumAdvise is not written.
    /// </summary>
    internal static unsafe int DataObjectEnumDAdvise(CollaborateDataObject* n, /*[Out]*/ IEnumSTATDATA** ppEnumAdvise)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Returns null, so no description string is supplied.
    /// </summary>
    internal static unsafe char* GetDataObjectDescription()
    {
        return null;
    }

    /// <summary>
    /// Class-factory helper for the data object. With no outer object (pv null) creation is handed
    /// to aiy and its HRESULT is returned; ppv is not checked on that path. With an outer object
    /// aggregation is refused: a null ppv gives E_POINTER, otherwise the 64-bit slot behind ppv is
    /// set to zero and CLASS_E_NOAGGREGATION is returned, so the caller never keeps a stale
    /// pointer.
    /// </summary>
    internal static unsafe int CreateDataObjectInstance(void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
        {
            return aiy(null, riid, ppv);
        }
        if (ppv == null)
        {
            return E_POINTER;
        }

        *((long*)ppv) = 0L;
        return CLASS_E_NOAGGREGATION;
    }

    /// <summary>
    /// Empty body: both arguments are ignored and nothing is freed.
    /// </summary>
    internal static unsafe void PlacementDelete(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Empty body, so releasing the data object's last reference does no extra work here.
    /// </summary>
    internal static unsafe void FinalReleaseDataObject(CollaborateDataObject* n)
    {
    }

    /// <summary>
    /// Empty body: the critical section is not deleted through this path.
    /// </summary>
    internal static unsafe void ReleaseCriticalSection(ATL.CComCriticalSection* n)
    {
    }

    /// <summary>
    /// Initializes the critical section that starts at the address of the CComCriticalSection, with
    /// a spin count of 0, and returns 0 (S_OK) on success or an HRESULT built from the Win32 error.
    /// </summary>
    internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* n)
    {
        int hr = 0;
        // The CComCriticalSection is handled as a raw _RTL_CRITICAL_SECTION from its first byte.
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)(n), 0u) == 0)
        {
            uint winerr = GetLastError();
            // Same mapping as HRESULT_FROM_WIN32: codes that are zero or negative as int pass
            // through unchanged, others keep their low 16 bits under facility 7 with the failure
            // bit set. Example: error 5 becomes 0x80070005 and error 8 becomes 0x80070008.
            hr = (int)winerr <= 0 ? (int)winerr : unchecked((int)((winerr & 0xFFFFu) | 0x80070000u));
        }
        return hr;
    }

    /// <summary>
    /// Empty body: nothing is torn down.
    /// </summary>
    internal static unsafe void DestroyCounter(ATL.ay* n)
    {
    }

    /// <summary>
    /// Empty body, so the final release of the root object does no extra work.
    /// </summary>
    internal static unsafe void FinalReleaseRoot(ATL.CComObjectRootBase* n)
    {
    }

    /// <summary>
    /// Sets the first 32-bit field to 0 and returns the same pointer so it can serve as a
    /// constructor's result.
    /// </summary>
    internal static unsafe ATL.ay* InitCounter(ATL.ay* n)
    {
        *((int*)(n)) = ((int)(0));
        return n;
    }

    /// <summary>
    /// Returns null, so there is no category map and no class categories are registered from it.
    /// </summary>
    internal static unsafe ATL._ATL_CATMAP_ENTRY* GetCategoryMap()
    {
        return null;
    }

    internal static unsafe void FreeBstr(ATL.CComBSTR* n)
    {
        // The first 8 bytes of the CComBSTR hold the BSTR pointer; it is freed but the field is
        // not cleared, so the object must not be freed again afterwards.
        SysFreeString((char*)*((long*)(n)));
    }

    /// <summary>
    /// Returns the index, in UTF-16 code units, where the file name begins: just after the last
    /// backslash, slash or colon, or 0 for a null path or one with no separator. Example: for
    /// C:\dir\a.txt the last separator is the backslash at index 6, so the result is 7. A path
    /// ending in a separator yields its own length.
    /// </summary>
    internal static unsafe uint GetFileNameOffset(char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* lpsz = lpszPathName;
        char* lpszAccumulate = lpsz;
        // Walks up to the terminating zero; lpszAccumulate moves only when a separator is seen, so
        // it ends just past the last one.
        while (*((ushort*)(lpsz)) != ((int)(0)))
        {
            // The next position is taken before the switch so it can be both the separator's
            // successor and the loop's next step.
            char* lpsz_0 = CharNextW(lpsz);
            ushort p = *((ushort*)(lpsz));
            switch (p)
            {
                // 92, 47 and 58 are the character codes for backslash, slash and colon; the colon
                // case splits a drive prefix such as C:a.txt after the colon.
                case 92:
                case 47:
                case 58:
                    {
                        // Records the position after the separator as given by CharNextW; for a
                        // trailing separator this is the terminator itself.
                        lpszAccumulate = lpsz_0;
                        break;
                    }
            }

            lpsz = lpsz_0;
        }

        // The byte distance between the pointers is shifted right by one, dividing it by 2 to
        // count 16-bit chars. Example: a 14-byte gap gives 7.
        return (uint)(((long)(((ulong)((nint)((nint)(lpszAccumulate) - (nint)(lpszPathName))))) >> ((int)(1))));
    }

    /// <summary>
    /// Returns 0 without doing any work.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    internal static unsafe IUnknown* GetExtUnknown(
        /*[In]*/ CollaborateFileNavExt* n)
    {
        // The extension object is returned as its IUnknown at the same address, which requires
        // that interface to be at offset 0; no reference is added.
        return ((IUnknown*)(n));
    }

    /// <summary>
    /// Returns null, so no description string is supplied.
    /// </summary>
    internal static unsafe char* GetExtDescription()
    {
        return null;
    }

    /// <summary>
    /// Same aggregation rule as CreateDataObjectInstance: akx creates the object when pv is null;
    /// otherwise null ppv gives E_POINTER and a valid ppv is zeroed before CLASS_E_NOAGGREGATION.
    /// </summary>
    internal static unsafe int CreateExtInstance(void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
        {
            return akx(null, riid, ppv);
        }
        if (ppv == null)
        {
            return E_POINTER;
        }

        *((long*)(ppv)) = ((long)(0));
        return CLASS_E_NOAGGREGATION;
    }

    /// <summary>
    /// Empty body, so the final release of the extension does no extra work.
    /// </summary>
    internal static unsafe void FinalReleaseExt(
        /*[In]*/ CollaborateFileNavExt* n)
    {
    }

    /// <summary>
    /// Raises an MFC exception for hr. E_OUTOFMEMORY is routed to AfxThrowMemoryException first;
    /// every code then reaches AfxThrowOleException. hr is not tested for success, so a code such
    /// as 0 is passed on like any other.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == E_OUTOFMEMORY)
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    internal static unsafe void DestroyApp(
        /*[In]*/ CCollaborateFileNavApp* n)
    {
        // The app object is handed to DestroyWinApp as its CWinApp base at the same address.
        DestroyWinApp((CWinApp*)(n));
    }

    /// <summary>
    /// Returns the constant 5000 for every app object; the argument is not read.
    /// </summary>
    internal static unsafe uint GetDefaultInterval(CWinApp* n)
    {
        return 5000u;
    }

    /// <summary>
    /// Returns null for every app object.
    /// </summary>
    internal static unsafe void* GetAppData(CWinApp* n)
    {
        return null;
    }

    /// <summary>
    /// Returns 0 for every app object, so no flag bits are set.
    /// </summary>
    internal static unsafe uint GetAppFlags(CWinApp* n)
    {
        return 0u;
    }

    /// <summary>
    /// Empty body: nothing is written to the dump context.
    /// </summary>
    internal static unsafe void DumpObject(CObject* n,
        /*[In]*/ CDumpContext* dc)
    {
    }

    /// <summary>
    /// Empty body: no validity check is made.
    /// </summary>
    internal static unsafe void AssertObjectValid(CObject* n)
    {
    }

    /// <summary>
    /// Empty body: nothing is read from or written to the archive.
    /// </summary>
    internal static unsafe void SerializeObject(CObject* n,
        /*[In, Out]*/ CArchive* ar)
    {
    }

    /// <summary>
    /// Frees p with the one-argument delete; no destructor is run here.
    /// </summary>
    internal static unsafe void FreeObject(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Empty body: module termination does no extra work here.
    /// </summary>
    internal static unsafe void TermAtlModule(ATL._ATL_MODULE70* n)
    {
    }

    /// <summary>
    /// Same empty body as PlacementDelete: both arguments are ignored.
    /// </summary>
    internal static unsafe void PlacementDeleteAlt(ulong A_0, void* A_1)
    {
    }

    internal static int NullHandler2(int A_0)
    {
        return 0;
    }

    internal static int NullHandler3(int A_0)
    {
        return 0;
    }

    /// <summary>
    /// The DisplayItem is destroyed as an ATL.cq from its first byte; the memory block itself is
    /// not freed here.
    /// </summary>
    internal static unsafe void DestroyDisplayItem(
        /*[In, Out]*/ DisplayItem* n)
    {
        DestroyAtlString((ATL.cq*)(n));
    }

    /// <summary>
    /// Adds aoj to the exit list through _atexit_m; the four RegisterStaticCleanup methods differ
    /// only in the callback they register.
    /// </summary>
    internal static unsafe void RegisterStaticCleanup1()
    {
        _atexit_m((delegate*<void>)(&aoj));
    }

    internal static unsafe void RegisterStaticCleanup2()
    {
        _atexit_m((delegate*<void>)(&aol));
    }

    internal static unsafe void RegisterStaticCleanup3()
    {
        _atexit_m((delegate*<void>)(&aon));
    }

    /// <summary>
    /// Stub: ppvOut is not written, so storage binding is never available.
    /// </summary>
    internal static unsafe int ShellFolderBindToStorage(CollaborateShellFolder* n,
        /*[In]*/ _ITEMIDLIST_RELATIVE* pidl,
        /*[In, Optional]*/ IBindCtx* pbc, /*[In]*/ _GUID* riid, /*[Out]*/ void** ppvOut)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: items cannot be renamed and ppidlOut is not written.
    /// </summary>
    internal static unsafe int ShellFolderSetNameOf(CollaborateShellFolder* n, /*[In]*/ HWND__* hwndOwner,
        /*[In]*/ _ITEMID_CHILD* pidl, /*[In]*/ char* pszName, /*[In]*/ uint uFlags, /*[Out]*/ _ITEMID_CHILD** ppidlOut)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Returns 0 when the first pointer-sized field of n is zero; otherwise the count comes from
    /// aro, applied to the result of arn on the same object and to _Kv.
    /// </summary>
    internal static unsafe uint LookupKeyCount(crs.dv* n, GUIDvalue* _Kv)
    {
        uint count;
        // The zero check keeps arn from running on an object whose first field is still empty.
        if (*((long*)(n)) != 0L)
        {
            count = aro(arn((std.ef*)(n)), _Kv);
        }
        else
        {
            count = 0u;
        }
        return count;
    }

    /// <summary>
    /// Returns null, so no description string is supplied.
    /// </summary>
    internal static unsafe char* GetFolderDescription()
    {
        return null;
    }

    /// <summary>
    /// Aggregation rule as in the other factories, with ari doing the creation when pv is null.
    /// </summary>
    internal static unsafe int CreateFolderInstance(void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
        {
            return ari(null, riid, ppv);
        }
        if (ppv == null)
        {
            return E_POINTER;
        }

        *((long*)(ppv)) = ((long)(0));
        return CLASS_E_NOAGGREGATION;
    }

    /// <summary>
    /// Returns null, so no description string is supplied.
    /// </summary>
    internal static unsafe char* GetViewDescription()
    {
        return null;
    }

    /// <summary>
    /// Aggregation rule as in the other factories, with arj doing the creation when pv is null.
    /// </summary>
    internal static unsafe int CreateViewInstance(void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
        {
            return arj(null, riid, ppv);
        }
        if (ppv == null)
        {
            return E_POINTER;
        }

        *((long*)(ppv)) = ((long)(0));
        return CLASS_E_NOAGGREGATION;
    }

    /// <summary>
    /// The first pointer-sized field of the node is passed to FreeContextHandle; the field is not
    /// cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseContextNode(msclr.interop.details.ej* n)
    {
        FreeContextHandle((void*)*((long*)(n)));
    }

    /// <summary>
    /// Empty body: nothing is released.
    /// </summary>
    internal static unsafe void ReleaseNodeEv(
        /*[In]*/ crs.ev* n)
    {
    }

    internal static unsafe void ReleaseNodeEw(
        /*[In]*/ crs.ew* n)
    {
    }

    internal static unsafe void ReleaseNodeEy(
        /*[In]*/ crs.ey* n)
    {
    }

    /// <summary>
    /// Destroys the info object in place through DestroyAllocatorInfo; the five wrappers after it
    /// do the same for their own pointer types.
    /// </summary>
    internal static unsafe void ReleaseInfoFa(fa* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    internal static unsafe void ReleaseInfoFe(fe* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    internal static unsafe void ReleaseInfoFg(fg* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    internal static unsafe void ReleaseInfoFi(fi* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    internal static unsafe void ReleaseInfoFj(fj* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    internal static unsafe void ReleaseInfoFk(fk* n_0)
    {
        DestroyAllocatorInfo((TreeNodeAllocator.info*)(n_0));
    }

    /// <summary>
    /// Constructs *_Ptr from _Val through auh when _Ptr is non-null; a null _Ptr does nothing. If
    /// auh throws, flag stays false and the finally block calls the two-argument delete, whose body
    /// is empty, so the storage stays with the caller and the exception keeps propagating.
    /// </summary>
    internal static unsafe void ConstructEqNode(
        /*[In, Out]*/ std.eq* _Ptr,
        /*[In]*/ std.eq* _Val)
    {
        void* _Ptr_1 = (void*)_Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                auh(_Ptr, _Val);
            }
            // Set only after construction finishes, so the finally block can tell success from a
            // throw.
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr, _Ptr_1);
            }
        }
    }

    /// <summary>
    /// Same pattern as ConstructEqNode, with aui constructing *_Ptr from _Val.
    /// </summary>
    internal static unsafe void ConstructErNode(
        /*[In, Out]*/ std.er* _Ptr,
        /*[In]*/ std.er* _Val)
    {
        void* _Ptr_1 = (void*)_Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                aui(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr, _Ptr_1);
            }
        }
    }

    /// <summary>
    /// Both arguments are ignored, so a failed in-place construction above releases nothing and the
    /// block remains owned by whoever allocated it.
    /// </summary>
    internal static unsafe void delete(void* A_0,
        [In]
        void* A_1)
    {
    }

    /// <summary>
    /// The mutex handle is the first pointer-sized field of the CMutex; the handle stays open after
    /// release.
    /// </summary>
    internal static unsafe int ReleaseMutexHandle(ATL.CMutex* n)
    {
        return ReleaseMutex((void*)*((long*)(n)));
    }

    /// <summary>
    /// Closes the handle held in the first field and zeroes that field, so a second call, or a call
    /// on an empty CHandle, does nothing.
    /// </summary>
    internal static unsafe void CloseHandleObject(ATL.CHandle* n)
    {
        void* h = (void*)*((long*)(n));
        if (h != null)
        {
            CloseHandle(h);
            *((long*)(n)) = ((long)(0));
        }
    }

    /// <summary>
    /// Maps the thread's last Win32 error to an HRESULT as InitCriticalSection does, then raises it
    /// through ThrowHResult. Example: error 8 gives 0x80070008; error 14 gives 0x8007000E, which
    /// equals E_OUTOFMEMORY and takes the memory-exception path. A last error of 0 gives hr 0,
    /// which is still passed on.
    /// </summary>
    internal static void ThrowLastError()
    {
        uint winerr = GetLastError();
        int hr = (int)winerr <= 0 ? (int)(winerr) : unchecked((int)((winerr & 0x0000FFFF) | 0x80070000u));
        ThrowHResult(hr);
    }

    /// <summary>
    /// Stub: reports E_NOTIMPL for every message without reading pmsg.
    /// </summary>
    internal static unsafe int ShellViewTranslateAccelerator(CollaborateShellView* n,
        /*[In]*/ tagMSG* pmsg)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: fEnable is ignored.
    /// </summary>
    internal static unsafe int ShellViewEnableModeless(CollaborateShellView* n, /*[In]*/ int fEnable)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: the activation state in uState is ignored.
    /// </summary>
    internal static unsafe int ShellViewUIActivate(CollaborateShellView* n, /*[In]*/ uint uState)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: the view is not refreshed.
    /// </summary>
    internal static unsafe int ShellViewRefresh(CollaborateShellView* n)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: the FOLDERSETTINGS at pfs is not filled in.
    /// </summary>
    internal static unsafe int ShellViewGetCurrentInfo(CollaborateShellView* n, /*[In]*/ FOLDERSETTINGS* pfs)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: no view state is saved.
    /// </summary>
    internal static unsafe int ShellViewSaveViewState(CollaborateShellView* n)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: no item is selected and uFlags is ignored.
    /// </summary>
    internal static unsafe int ShellViewSelectItem(CollaborateShellView* n,
        /*[In]*/ _ITEMID_CHILD* pidlItem, /*[In]*/ uint uFlags)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Stub: help mode is not entered or left.
    /// </summary>
    internal static unsafe int ShellViewContextSensitiveHelp(CollaborateShellView* n, /*[In]*/ int fEnterMode)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Creates the image list manager on the first call and keeps it in gModule; while gModule is
    /// non-null a later call leaves it unchanged.
    /// </summary>
    internal static unsafe void CreateImageListManager()
    {
        if (gModule == null)
        {
            // 32 raw bytes are allocated and then constructed in place by awb; a null allocation
            // leaves result, and so gModule, null.
            var p = (ImageListManager*)@new(32ul);
            ImageListManager* result;
            bool flag = false;
            try
            {
                if (p != null)
                {
                    result = awb(p);
                }
                else
                {
                    result = null;
                }
                flag = true;
            }
            finally
            {
                // If awb throws, the raw block is freed and the exception continues, and gModule
                // keeps its null value.
                if (!flag)
                {
                    delete((void*)p);
                }
            }
            // Reached only after construction finished, so gModule never holds a half-built
            // object.
            gModule = result;
        }
    }

    /// <summary>
    /// Runs awc on the manager, frees its block and clears gModule, so a later
    /// CreateImageListManager builds a new one; does nothing when there is no manager.
    /// </summary>
    internal static unsafe void DestroyImageListManager()
    {
        if (!(gModule == null))
        {
            // The pointer is saved before awc runs so the same block is freed afterwards.
            var p = gModule;
            awc(gModule);
            delete((void*)p);
            gModule = null;
        }
    }

    /// <summary>
    /// May return null before CreateImageListManager has run or after DestroyImageListManager.
    /// </summary>
    internal static unsafe ImageListManager* GetImageListManager()
    {
        return gModule;
    }

    /// <summary>
    /// The manager is returned as a CImageList at the same address.
    /// </summary>
    internal static unsafe CImageList* GetManagerImageList(
        /*[In]*/ ImageListManager* n)
    {
        return ((CImageList*)(n));
    }

    /// <summary>
    /// Maps the item type in a PIDL to 0, 1 or 2: types 1 and 2 pass through, any other type and a
    /// null PIDL give 0. Example: type 2 gives 2, type 5 gives 0.
    /// </summary>
    internal static unsafe int GetItemKind(
        [In] _ITEMIDLIST* pidl)
    {
        if (pidl == null)
        {
            return ((int)(0));
        }
        CollaborateItemType type = getTypeFromPIDL(pidl);
        int kind = (int)type;
        if (kind == 1)
        {
            return 1;
        }
        else if (kind == 2)
        {
            return ((int)(2));
        }
        return ((int)(0));
    }

    /// <summary>
    /// The holder's first pointer-sized field holds a CollaborateWnd pointer; when it is non-null,
    /// awk runs on the window and its block is freed. The field is not cleared, so the holder must
    /// not be deleted twice.
    /// </summary>
    internal static unsafe void DeleteWndHolder(
        /*[In, Out]*/ gm* n)
    {
        CollaborateWnd* wnd = (CollaborateWnd*)*((long*)(n));
        if (wnd != null)
        {
            awk(wnd);
            delete((void*)wnd);
        }
    }

    /// <summary>
    /// Stub: ppEnum is not written, so the enumerator cannot be cloned.
    /// </summary>
    internal static unsafe int EnumPidlsClone(EnumPIDLs* n, /*[Out]*/ IEnumIDList** ppEnum)
    {
        return E_NOTIMPL;
    }

    /// <summary>
    /// Adds ayv to the exit list through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterStaticCleanup4()
    {
        _atexit_m((delegate*<void>)(&ayv));
    }

    /// <summary>
    /// Builds the string in place from a managed string through atz and returns n. With a null n
    /// nothing is built and null is returned. If atz throws, the two-argument delete runs, which
    /// frees nothing.
    /// </summary>
    internal static unsafe AString* ConstructString(AString* n, /*[In, SysString, Optional]*/ string pString)
    {
        ATL.cq* n_0 = (ATL.cq*)n;
        bool flag = false;
        try
        {
            if (n != null)
            {
                atz((ATL.cq*)n, pString);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)n_0, (void*)n);
            }
        }
        return n;
    }

    /// <summary>
    /// Calls RawDllMain with reason 1, the process-attach code, and returns n unchanged, so
    /// constructing this object runs the native attach step.
    /// </summary>
    internal static unsafe PostRawDllMain* ConstructPostRawDllMain(PostRawDllMain* n)
    {
        RawDllMain(null, 1u, null);
        return n;
    }

    /// <summary>
    /// Calls RawDllMain with reason 0, the process-detach code.
    /// </summary>
    internal static unsafe void DestroyPostRawDllMain()
    {
        RawDllMain(null, 0u, null);
    }

    /// <summary>
    /// Returns false only when __native_dllmain_reason is 0 or 1; uint.MaxValue and every other
    /// value give true. Example: reason 2 gives true, reason 1 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanInitializeManaged()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Keeps both the exception that stopped loading and the one raised while cleaning up, so
    /// neither is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// The handler is added to the module uninitializer's list; InitializeUninitializer uses this
    /// to attach DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns 0 for every cookie; cookie is not read.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepModuleAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitializationPending()
    {
        // && binds tighter than ||, so this is true when bac() holds and agz is false, or when
        // bad() holds, ahc is false and __native_startup_state still has its default value.
        return bac() && !agz || bad() && !ahc && __native_startup_state == default(__enative_startup_state);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetDomainFlag()
    {
        // Returns the current value of ahb.
        return ahb;
    }

    /// <summary>
    /// Each Reset method in this group sets one pinned field back to 0, false or the default
    /// Progress.State.
    /// </summary>
    internal static void ResetInitialized()
    {
        initialized = ((int)(0));
    }

    internal static void ResetUninitialized()
    {
        uninitialized = ((int)(0));
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetVtablesState()
    {
        vtablesState = default(CrtImplementationDetails.Progress.State);
    }

    internal static void ResetPerProcessState()
    {
        perProcessState = default(CrtImplementationDetails.Progress.State);
    }

    internal static void ResetPerAppDomainState()
    {
        perAppDomainState = default(CrtImplementationDetails.Progress.State);
    }

    internal static void ResetNativeState()
    {
        nativeState = default(CrtImplementationDetails.Progress.State);
    }

    [SecurityCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* n)
    {
        // The GC handle target is set to this phase's message before bag runs, so a later
        // GetGcHandleTarget reports this phase if the step after it throws.
        SetGcHandleTarget(((hx*)(n)), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bag();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* n)
    {
        // Records this phase's message before registering for unload events, for the same reason
        // as in InitializeDefaultAppDomain.
        SetGcHandleTarget(((hx*)(n)), "The C++ module failed to load during registration for the unload events.\n");
        // DomainUnload becomes the handler, so unload events run the app-domain teardown through
        // it.
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        // Runs the app-domain exit callbacks; DomainUnload and Cleanup both call this after
        // decrementing ahd.
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, clears agz and ahc, and, only while ahg is set, runs _cexit, puts
    /// __native_startup_state back to its default and clears ahg. Returns 0 for every cookie, which
    /// is not read.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        agz = false;
        if (ahg)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            ahg = false;
        }
        ahc = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(System.Object source, System.EventArgs arguments)
    {
        // Nothing is torn down before the module has been initialized.
        if (!(initialized == ((int)(0))))
        {
            // Exchange returns the old value, so only the caller that swaps 0 for 1 continues; a
            // repeated unload event sees 1 and returns.
            if (Interlocked.Exchange(ref uninitialized, 1) == ((int)(0)))
            {
                // The count is decremented before the callbacks run and the result is remembered;
                // bax runs only when this was the last reference. Example: ahd at 1 drops to 0, so
                // flag is true.
                bool flag = Interlocked.Decrement(ref ahd) == 0;
                UninitializeAppDomain();
                if (flag)
                {
                    bax();
                }
            }
        }
    }

    /// <summary>
    /// Undoes a partly finished InitializeLanguageSupport: drops its reference on ahd, runs the
    /// app-domain callbacks and calls bax when that was the last reference. Any exception thrown
    /// here is wrapped together with innerException, so the first cause of the failure is kept.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void Cleanup(
        /*[In]*/ CrtImplementationDetails.LanguageSupport* n,
        /*[In]*/ System.Exception innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref ahd) == 0;
            UninitializeAppDomain();
            if (flag)
            {
                bax();
            }
        }
        catch (System.Exception ex)
        {
            // A failure during cleanup is reported as nested, with the original error as the first
            // exception.
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            // Also covers throws that are not System.Exception; the nested exception is then
            // passed as null.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Creates the GC handle at the start of the object with a null target; this has to happen
    /// before any SetGcHandleTarget or GetGcHandleTarget call on it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(
        /*[In]*/ CrtImplementationDetails.LanguageSupport* n)
    {
        ConstructGcHandle(((hx*)(n)));
        return (n);
    }

    /// <summary>
    /// Frees the GC handle created by ConstructLanguageSupport.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(
        /*[In]*/ CrtImplementationDetails.LanguageSupport* n)
    {
        DestroyGcHandle(((hx*)(n)));
    }

    /// <summary>
    /// Runs managed initialization with a failure message kept in the GC handle. ahd is incremented
    /// inside a constrained region, and bau does the remaining work. On any failure Cleanup runs
    /// only if the increment happened, keeping ahd balanced, and then a ModuleLoadException carries
    /// the message the handle holds at that moment.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void InitializeLanguageSupport(
        /*[In]*/ CrtImplementationDetails.LanguageSupport* n)
    {
        bool flag = false;
        // Marks the following try as a constrained region, so its handlers are prepared in advance
        // and can run without further JIT work.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetGcHandleTarget(((hx*)(n)), "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // An empty try with the work in finally makes the increment and the flag update run
            // together, because a thread abort does not interrupt a finally block; flag is
            // therefore true exactly when ahd was incremented.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref ahd);
                flag = true;
            }
            // Runs the remaining initialization; a throw here, or from SetGcHandleTarget above,
            // lands in the catch blocks below.
            bau(n);
        }
        catch (System.Exception ex)
        {
            // The message reported is whatever target the handle last held, so a later phase that
            // called SetGcHandleTarget replaces the generic text.
            if (flag)
            {
                Cleanup(n, ex);
            }
            // ThrowModuleLoadException always throws, so the catch block ends here.
            ThrowModuleLoadException(GetGcHandleTarget(((hx*)(n))), ex);
        }
        catch
        {
            // Same handling for throws that are not System.Exception, with null as the inner
            // exception.
            if (flag)
            {
                Cleanup(n, null);
            }
            ThrowModuleLoadException(GetGcHandleTarget(((hx*)(n))), null);
        }
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr value as 64 bits in the
    /// first field of n.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe hx* ConstructGcHandle(
        /*[In]*/ hx* n)
    {
        IntPtr _nativeGcHandle = (IntPtr)GCHandle.Alloc(
            ((object)(null)));
        *((long*)(n)) = _nativeGcHandle.ToInt64();
        return n;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void DestroyGcHandle(
        /*[In]*/ hx* n)
    {
        // Rebuilds the GCHandle from the stored 64-bit value, frees it, then zeroes the field so
        // no freed handle value stays behind.
        nint _nativeGcHandle = unchecked((nint)(*((long*)(n))));
        var _managedGcHandle = (GCHandle)(_nativeGcHandle);
        _managedGcHandle.Free();
        *((long*)(n)) = ((long)(0));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hx* SetGcHandleTarget(
        /*[In]*/ hx* n,
        string t)
    {
        // Replaces the handle's target with t and returns n; the handle must already exist from
        // ConstructGcHandle.
        nint _nativeGcHandle = unchecked((nint)(*((long*)(n))));
        var _managedGcHandle = (GCHandle)(_nativeGcHandle);
        _managedGcHandle.Target = ((object)(t));
        return (n);
    }

    [SecuritySafeCritical]
    internal static unsafe string GetGcHandleTarget(
        /*[In]*/ hx* n)
    {
        // The cast to string means the target must be a string or null, as SetGcHandleTarget
        // stores.
        nint _nativeGcHandle = unchecked((nint)(*((long*)(n))));
        var _managedGcHandle = (GCHandle)(_nativeGcHandle);
        return ((string)(_managedGcHandle.Target));
    }

    /// <summary>
    /// Returns the GCHandle read from lockHandle, boxed as a ValueType, or null while lockHandle is
    /// null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe System.ValueType GetLockHandle()
    {
        void* _gcHandle = lockHandle;
        if (_gcHandle != null)
        {
            var _gcHandle_1 =
                unchecked((nint)(_gcHandle));
            return (System.ValueType)GCHandle.FromIntPtr(_gcHandle_1);
        }
        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetLockObject(object value)
    {
        // lockHandle is cleared before bbk receives the new lock object.
        lockHandle = null;
        bbk(value);
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockAllocated()
    {
        // Depends only on whether bbl() returns a non-null object.
        return !(bbl() == null);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        // The first reference creates a new lock object and restarts the count at 0; every call
        // then adds one. Example: with no lock, one call leaves lockCount at 1 and a second leaves
        // 2. The count uses plain reads and writes, not Interlocked.
        if (!IsLockAllocated())
        {
            SetLockObject(new object());
            lockCount = ((int)(0));
        }
        lockCount = ((int)((lockCount + 1)));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        // bbm runs only when the count lands on exactly 0; an extra call when the count is already
        // 0 takes it to -1 and bbm does not run.
        lockCount = ((int)((lockCount + -1)));
        if (lockCount == 0)
        {
            bbm();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Requires a lock object; Monitor.Enter throws ArgumentNullException for null, which is
        // why TryEnterLock checks IsLockAllocated first.
        Monitor.Enter((object)(bbl()));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        // Must be paired with an earlier EnterLock on the same thread, since Monitor.Exit throws
        // when the caller does not own the monitor.
        Monitor.Exit((object)(bbl()));
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Enters the monitor only when a lock object exists and reports whether it did; the byte
        // round trip returns the same bool.
        bool result = false;
        if (IsLockAllocated())
        {
            EnterLock();
            result = true;
        }
        return (byte)(result ? 1 : 0) != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        // Exits only when a lock object exists; the result says whether Monitor.Exit was called.
        bool result = false;
        if (IsLockAllocated())
        {
            ExitLock();
            result = true;
        }
        return (byte)(result ? 1 : 0) != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLock()
    {
        // Adds a reference, creating the lock object if needed, and returns whether one now
        // exists; both exit-list initializers compare the result against true.
        AddLockReference();
        return IsLockAllocated();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        // Drops one reference through RemoveLockReference.
        RemoveLockReference();
    }

    /// <summary>
    /// Sets up the module exit list and returns 1, or returns 0 without touching the list when
    /// AcquireLock reports no lock object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int result = ((int)(0));
        if (AcquireLock() == flag)
        {
            // 256 bytes hold 32 eight-byte function pointers, matching the 32 assigned to ahn
            // below.
            var pExitListStart = Marshal.AllocHGlobal(256);
            // The start is stored in encoded form, and ahp gets the same encoded value, so the
            // list begins with no entries.
            aho = (delegate*<void>*)EncodePointer(pExitListStart.ToPointer());
            ahp = aho;
            ahn = ((ulong)(32));
            result = ((int)(1));
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain exit list, but it returns 1 even when AcquireLock reports no
    /// lock object; in that case the three list fields keep their previous values.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool flag = true;
        if (AcquireLock() == flag)
        {
            var pExitListStart = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(pExitListStart.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = ((ulong)(32));
        }
        return 0x00000001;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // ThisModule serves only to locate the module that contains this code.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token, resolves it in this module and returns
    /// the native entry point of that method; the value is cast to int, so only its low 32 bits
    /// count as the token.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(
        /*[In]*/ delegate*<void*> methodToken)
    {
        var Module_0 = GetThisModuleHandle();
        var tmp_functionHandle = Module_0.ResolveMethodHandle(((int)(nint)(methodToken)));
        IntPtr tmp_functionPointer = tmp_functionHandle.GetFunctionPointer();
        return (delegate*<void*>)tmp_functionPointer.ToPointer();
    }
}
