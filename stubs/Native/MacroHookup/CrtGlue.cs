// Stand-in for the C++ runtime's native start-up and exit glue that part 021's Module1 names: plain
// declarations (the start-up state, the exit lists, the runtime's lock) with the smallest bodies.
using System;

internal struct eq { long handle; }
internal struct crs { internal struct ab { } internal struct ak { } }
internal struct std { internal struct ag { } }
internal struct std70 { internal struct cc { } }
internal struct cb { }
internal struct cl { }
internal struct am { }
internal struct au { }
internal struct ATL { internal struct aa { } }
internal struct TreeNodeAllocator { internal struct info { } }
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

internal unsafe partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool xr, xt, xu, xy;
    internal static int xv;
    internal static delegate*<void>* yg, yh;
    internal static ulong yf;
    static object runtimeLock;
    static readonly System.Collections.Generic.List<IntPtr> exitList = new System.Collections.Generic.List<IntPtr>();

    internal static int _atexit_m(delegate*<void> function) { exitList.Add((IntPtr)function); return 0; }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback()
    {
        for (int i = exitList.Count - 1; i >= 0; i--) ((delegate*<void>)exitList[i])();
        exitList.Clear();
    }
    /// <summary>
    /// The C runtime's _cexit runs the atexit routines and flushes and closes streams without
    /// ending the process; here it does nothing, and the functions kept by _atexit_m run only when
    /// _exit_callback is called.
    /// </summary>
    internal static void _cexit() { }
    internal static void yr() { }
    internal static void ago() { }
    internal static void za(std.ag* buffer) { }
    internal static bool ahm() { return xr; }
    internal static bool ahn() { return xu; }
    internal static void ahq() { xr = true; }
    internal static void aie(CrtImplementationDetails.LanguageSupport* language) { xu = true; xt = true; }
    internal static void aih() { }
    internal static void ait(object value) { runtimeLock = value; }
    internal static object aiu() { return runtimeLock; }
    internal static void aiv() { runtimeLock = null; }
    internal static void aba(ATL.aa* target, string value) { }
    internal static void DestroyTreeNodeInfo(TreeNodeAllocator.info* p0) { }
    internal static void* DuplicateAnsiString(sbyte* p0) { return p0; }
    internal static void AssignTransactionIdentity(TransactionIdentity* target, TransactionIdentity* source) { *target = *source; }
    internal static void DestroyTransactionIdentity(TransactionIdentity* p0) { }
    internal static void ResetResourceId(ResourceId* p0) { *p0 = default(ResourceId); }
    internal static void AssignLongHandle(LongHandle* target, LongHandle* source) { AllocGcHandle(target, source); }
}
