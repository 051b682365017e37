/*
 * Connects document and add-in events to the macro hookup manager and holds the mixed-mode runtime
 * support that loads, locks and unloads this module. Document event callbacks pass the event's
 * document and an event kind to HandleDocumentEvent, which adds, removes or refreshes that
 * document's hookup. Macro availability combines the application option with the manager's
 * exception flag. Module load keeps a failure message in a GC handle, counts the load in xv, and
 * on failure undoes the count before rethrowing with that message. Exit tables and a depth-counted
 * lock object are created on demand, and the Reset methods return the shared flags and states to
 * their starting values.
 */
#pragma warning disable 109
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

internal unsafe partial class Module1
{
    /// <summary>
    /// Load-progress state that ResetSavedLoadState returns to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State savedLoadState;

    /// <summary>
    /// Flag that ResetLoadPending clears to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isLoadPending;

    /// <summary>
    /// Progress state returned to NotStarted by ResetInitLoadState.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initLoadState;
    /// <summary>
    /// Progress state returned to NotStarted by ResetUnloadLoadState.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State unloadLoadState;
    /// <summary>
    /// Set to 1 by the first OnProcessUnload call through Interlocked.Exchange, so that later calls
    /// do nothing.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadSignaled;
    /// <summary>
    /// OnProcessUnload does nothing while this is 0; ResetUnloadRegistration sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadRegistered;
    /// <summary>
    /// Progress state returned to NotStarted by ResetRegisterLoadState.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State registerLoadState;

    /// <summary>
    /// Capacity of the per-appdomain exit table in entries; it starts at 32, which fills the 256
    /// bytes allocated when each entry is an 8-byte pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-appdomain exit table, stored as an EncodePointer result, so it has to pass
    /// through DecodePointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// End of the used part of the exit table; it equals the start while the table is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Nesting count for EnterLockDepth and ExitLockDepth; the lock is released through aiv only
    /// when the count drops back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Raw GCHandle value for the lock object; GetLockObject treats null as "no lock".
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Windows API that reverses EncodePointer, used for pointers kept in encoded form.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public unsafe static extern void* DecodePointer(void* Ptr);

    /// <summary>
    /// Windows API that encodes a pointer for the current process; the exit-table pointers below
    /// are stored in this form.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* EncodePointer(void* Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern unsafe static void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal extern static void __security_init_cookie();

    /// <summary>
    /// Registers yr with the managed atexit list, so it runs when that list is processed.
    /// </summary>
    internal unsafe static void RegisterAtexitCallback()
    {
        _atexit_m((delegate*<void>)(&yr));
    }

    /// <summary>
    /// Releases the buffer by treating it as a std.ag and passing it to za.
    /// </summary>
    internal unsafe static void DisposeStdBuffer(crs.ab* buffer)
    {
        za((std.ag*)buffer);
    }

    internal unsafe static void DisposeEmptyNode(crs.ak* node)
    {
    }

    internal unsafe static void FreeTreeNodeInfo(am* node)
    {
        DestroyTreeNodeInfo((TreeNodeAllocator.info*)node);
    }

    internal unsafe static void FreeTreeNodeInfoAlt(au* node)
    {
        DestroyTreeNodeInfo((TreeNodeAllocator.info*)node);
    }

    internal unsafe static void delete(void* A_0, void* A_1)
    {
    }

    internal unsafe static void PlacementDeleteNode(ulong A_0, void* A_1)
    {
    }

    internal unsafe static void PlacementDeleteBlock(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Copies the string held in the source's first pointer slot with DuplicateAnsiString and
    /// stores the copy in the target's first slot, then returns the target so calls can be chained.
    /// </summary>
    internal unsafe static std70.cc* CopyPointerValue(cb* source, std70.cc* target)
    {
        *(void**)target = DuplicateAnsiString(*(sbyte**)source);
        return target;
    }

    internal unsafe static void PlacementDeleteItem(ulong A_0, void* A_1)
    {
    }

    internal unsafe static void PlacementDeleteArray(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// The returned scope is only a token; the effect is the current add-in set on the write
    /// manager, which stays in place until ExitCurrentAddinScope clears it, so the two calls must
    /// be paired.
    /// </summary>
    internal unsafe static SetCurrentAddinScope* EnterCurrentAddinScope(SetCurrentAddinScope* scope, AddInItem* addinItem)
    {
        SetCurrentAddIn(getAddInManagerForWrite(), addinItem);
        return scope;
    }

    internal unsafe static void ExitCurrentAddinScope(SetCurrentAddinScope* scope)
    {
        // Sets the current add-in to null, whichever add-in was entered.
        SetCurrentAddIn(getAddInManagerForWrite(), null);
    }

    /// <summary>
    /// Stores a new GCHandle to the type in the 64-bit slot; the handle keeps the type reachable
    /// until FreeGcHandle is called on the same slot.
    /// </summary>
    internal unsafe static LongHandle* AllocGcHandle(LongHandle* handle, Type t)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)t);
        *(long*)handle = (long)pointer;
        return handle;
    }

    [SpecialName]
    internal unsafe static LongHandle* AllocGcHandle(LongHandle* handle, LongHandle* source)
    {
        // Reads the source's handle value and opens a second, independent handle to the same
        // target, so source and copy must each be freed.
        nint sourcePointer = new IntPtr(*(long*)source);
        IntPtr pointer;
        GCHandle sourceHandle = (GCHandle)sourcePointer;
        pointer = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(long*)handle = (long)pointer;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(LongHandle* handle)
    {
        // Frees the handle and zeroes the slot, so a later check for 0 shows that it is empty.
        nint pointer = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    internal unsafe static void DisposeApiScope(cl* holder)
    {
        // The holder's first pointer slot owns the scope; when the slot is null there is nothing
        // to destroy.
        APITransactionControlScope* scope = *(APITransactionControlScope**)holder;
        if (scope != null)
        {
            // The destructor runs before delete releases the memory, and this order must stay.
            DestroyAPITransactionControlScope(scope);
            delete((void*)scope);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ShouldRunMacros()
    {
        // Starts at true, so any option other than DisableApplicationMacros allows macros: for
        // example, EnableApplicationMacros gives true, and any other value keeps the starting true
        // as well.
        bool shouldRun = true;
        ApplicationMacroOptions.Enum option = GetApplicationMacroOption(getOptions());
        if (option == ApplicationMacroOptions.Enum.DisableApplicationMacros)
        {
            shouldRun = false;
        }
        else
        {
            bool result;
            if (option != ApplicationMacroOptions.Enum.EnableApplicationMacros)
            {
                result = shouldRun;
            }
            else
            {
                result = true;
            }
            shouldRun = result;
        }
        return shouldRun;
    }

    internal static void macroStopDebugging()
    {
        MacroHookup.DesignTime.StopDebugging();
    }

    internal unsafe static void macroGetHookupDatas(bl* hookupDatas)
    {
        // Fills the caller's hookupDatas from the singleton manager.
        MacroHookup.HookupMgr.GetInstance().GetHookupDatas(hookupDatas);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool macroIsEnabled()
    {
        // See MacrosEnabled for how the application option and the exception flag are combined.
        return MacrosEnabled();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool macroHasMacros(ADocument* pADoc)
    {
        return DocumentHasMacros(pADoc);
    }

    internal unsafe static void OnDocumentCreated(MacroDocumentCreatedObserver* observer, DocumentCreatedEventArgs* eventArgs)
    {
        // Every observer callback ignores its observer argument and uses only the event's document
        // plus a fixed event kind.
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentCreated);
    }

    internal unsafe static void OnDocumentOpened(MacroDocumentOpenedObserver* observer, DocumentOpenedEventArgs* eventArgs)
    {
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentOpened);
    }

    internal unsafe static void OnDocumentClosing(MacroDocumentClosingObserver* observer, DocumentClosingEventArgs* eventArgs)
    {
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentClosing);
    }

    internal unsafe static void OnDocumentSaving(MacroDocumentSavingObserver* observer, DocumentSavingEventArgs* eventArgs)
    {
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentSaving);
    }

    internal unsafe static void OnDocumentSavingAs(MacroDocumentSavingAsObserver* observer, DocumentSavingAsEventArgs* eventArgs)
    {
        // Save As is a plain save unless it targets the central file; in that case it is handled
        // like a synchronize, so both paths refresh the modules the IDE has open.
        ADocument* document = GetEventDocument((RevitAPIEventArgs*)eventArgs);
        c.DocumentEvent documentEvent;
        if (!IsSavingAsCentralFile(eventArgs))
        {
            documentEvent = c.DocumentEvent.DE_DocumentSaving;
        }
        else
        {
            documentEvent = c.DocumentEvent.DE_SynchronizingWithCentral;
        }
        HandleDocumentEvent(document, documentEvent);
    }

    internal unsafe static void OnDocumentSynchronizingWithCentral(MacroDocumentSynchronizingWithCentralObserver* observer, DocumentSynchronizingWithCentralEventArgs* eventArgs)
    {
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_SynchronizingWithCentral);
    }

    internal unsafe static void OnDocumentSaved(MacroDocumentSavedObserver* observer, DocumentSavedEventArgs* eventArgs)
    {
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentSaved);
    }

    internal unsafe static void OnDocumentSavedAs(MacroDocumentSavedAsObserver* observer, DocumentSavedAsEventArgs* eventArgs)
    {
        // DE_DocumentSaved has no case in HandleDocumentEvent, so this callback has no effect on
        // the hookups.
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentSaved);
    }

    internal unsafe static void OnDocumentSynchronizedWithCentral(MacroDocumentSynchronizedWithCentralObserver* observer, DocumentSynchronizedWithCentralEventArgs* eventArgs)
    {
        // Also mapped to DE_DocumentSaved, which HandleDocumentEvent passes over without action.
        HandleDocumentEvent(GetEventDocument((RevitAPIEventArgs*)eventArgs), c.DocumentEvent.DE_DocumentSaved);
    }

    internal unsafe static void PlacementDeleteEvent(ulong A_0, void* A_1)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidIdentifier2(string identifier, [MarshalAs(UnmanagedType.U1)] bool isCSharp)
    {
        // Checks against C# rules when isCSharp is true and otherwise against Visual Basic rules,
        // creating a new CodeDom provider on each call.
        if (isCSharp)
        {
            return new CSharpCodeProvider().IsValidIdentifier(identifier);
        }
        return new VBCodeProvider().IsValidIdentifier(identifier);
    }

    internal static void DeleteDirectoryWithRetry(string dir, int repeatTimes)
    {
        // A missing directory is not an error; nothing is tried in that case.
        if (Directory.Exists(dir))
        {
            int attempt = 0;
            // Tries up to repeatTimes times and stops at the first success; for example, with 3
            // tries that all fail, it sleeps 3 × 300 ms and returns without throwing, and with
            // repeatTimes 0 it makes no attempt.
            while (attempt < repeatTimes)
            {
                try
                {
                    // Read-only files can make a recursive delete fail, so their flags are cleared
                    // on every attempt.
                    ClearReadOnlyAttributes(dir);
                    Directory.Delete(dir, true);
                    break;
                }
                catch (Exception)
                {
                    // Every exception is swallowed, and the pause gives whatever holds the files
                    // time to let go before the next try.
                    Thread.Sleep(300);
                }
                attempt++;
            }
        }
    }

    internal static void DeleteFileWithRetry(string file, int repeatTimes)
    {
        // Same retry rules as DeleteDirectoryWithRetry: nothing happens for a missing file,
        // failures are swallowed, and there is a 300 ms pause between tries.
        if (File.Exists(file))
        {
            int attempt = 0;
            while (attempt < repeatTimes)
            {
                try
                {
                    FileInfo info = new FileInfo(file);
                    // File.Delete refuses read-only files, so the flag is cleared first.
                    if (info.IsReadOnly)
                    {
                        info.IsReadOnly = false;
                    }
                    File.Delete(file);
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(300);
                }
                attempt++;
            }
        }
    }

    internal unsafe static void RegisterExitHandler()
    {
        // Registers ago with the managed atexit list.
        _atexit_m((delegate*<void>)(&ago));
    }

    internal unsafe static AString* CreateAString(AString* target, string pString)
    {
        ATL.aa* storage = (ATL.aa*)target;
        // Marks when construction finished; if aba throws, the finally block releases the storage
        // and the exception continues on to the caller.
        bool constructed = false;
        try
        {
            // With a null target nothing is built, and null is returned.
            if (target != null)
            {
                aba((ATL.aa*)target, pString);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)storage, (void*)target);
            }
        }
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotDllMainAttached()
    {
        // uint.MaxValue, or any reason other than 0 (process detach) or 1 (process attach), gives
        // true; for example, 2 gives true and 1 gives false.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowHandlerFailure(System.Exception innerException, System.Exception nestedException)
    {
        // Carries both the exception that stopped the load and the one that happened while undoing
        // it.
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadFailure(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadFailure(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal unsafe static int KeepAliveCookie(void* cookie)
    {
        // The cookie argument is not read, and the method always returns 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunUnload()
    {
        // True when ahm holds and xr is clear, or when ahn holds, xu is clear and native startup
        // is still uninitialized.
        return ahm() && !xr || ahn() && !xu && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return xt;
    }

    internal static void ResetUnloadRegistration()
    {
        unloadRegistered = 0;
    }

    internal static void ResetUnloadSignal()
    {
        unloadSignaled = 0;
    }

    internal static void ResetLoadPending()
    {
        isLoadPending = false;
    }

    internal static void ResetSavedLoadState()
    {
        savedLoadState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetUnloadLoadState()
    {
        unloadLoadState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetRegisterLoadState()
    {
        registerLoadState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitLoadState()
    {
        initLoadState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    [SecurityCritical]
    internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* language)
    {
        // Stores the message first, so if the step after it throws, LoadNativeModule reports this
        // stage.
        SetHandleMessage((eq*)language, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ahq();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* language)
    {
        // The message names this stage in case registration throws; OnProcessUnload is then called
        // when the module uninitializer runs its handlers.
        SetHandleMessage((eq*)language, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(OnProcessUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal unsafe static int ExitCallbackCleanup(void* cookie)
    {
        // Runs the exit callback, then clears xr and xu; _cexit runs only while xy is set, and xy
        // is cleared afterwards, so a second call does not run it again.
        _exit_callback();
        xr = false;
        if (xy)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            xy = false;
        }
        xu = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnProcessUnload(object source, EventArgs arguments)
    {
        // Needs registration first; the atomic exchange lets only the first caller through, even
        // when several unload events arrive.
        if (unloadRegistered != 0 && Interlocked.Exchange(ref unloadSignaled, 1) == 0)
        {
            // Whichever caller brings the xv count to 0 also runs aih after the app-exit callback.
            bool lastUser = Interlocked.Decrement(ref xv) == 0;
            RunAppExitCallback();
            if (lastUser)
            {
                aih();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void HandleUnloadFailure(CrtImplementationDetails.LanguageSupport* language, System.Exception innerException)
    {
        // Undoes the count taken in LoadNativeModule; any exception raised here is wrapped with
        // the original one so neither is lost.
        try
        {
            bool lastUser = Interlocked.Decrement(ref xv) == 0;
            RunAppExitCallback();
            if (lastUser)
            {
                aih();
            }
        }
        catch (System.Exception nestedException)
        {
            ThrowHandlerFailure(innerException, nestedException);
        }
        catch
        {
            ThrowHandlerFailure(innerException, null);
        }
    }

    [SecurityCritical]
    internal unsafe static CrtImplementationDetails.LanguageSupport* CreateLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* language)
    {
        // Allocates the GC handle that holds the failure message; it must be freed with
        // FreeLanguageSupportHandle.
        AllocLanguageHandle((eq*)language);
        return language;
    }

    [SecurityCritical]
    internal unsafe static void FreeLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* language)
    {
        FreeLanguageHandle((eq*)language);
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void LoadNativeModule(CrtImplementationDetails.LanguageSupport* language)
    {
        // Shows whether xv was incremented, so a failure undoes only a count that was actually
        // taken.
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleMessage((eq*)language, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // Work in a finally block cannot be interrupted by a thread abort, so the increment
            // and the flag stay together.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref xv);
                counted = true;
            }
            // Any failure from here on is reported with the message last stored in the handle,
            // which may have been replaced by a later stage.
            aie(language);
        }
        catch (System.Exception exception)
        {
            if (counted)
            {
                HandleUnloadFailure(language, exception);
            }
            // The catch ends by throwing ModuleLoadException with the message from the stage that
            // failed and the original exception inside.
            ThrowLoadFailure(GetHandleMessage((eq*)language), exception);
        }
        catch
        {
            if (counted)
            {
                HandleUnloadFailure(language, null);
            }
            ThrowLoadFailure(GetHandleMessage((eq*)language), null);
        }
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static eq* AllocLanguageHandle(eq* handle)
    {
        // The handle starts with a null target; SetHandleMessage fills it later.
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)handle = (long)pointer;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeLanguageHandle(eq* handle)
    {
        nint pointer = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static eq* SetHandleMessage(eq* handle, string message)
    {
        nint pointer = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        // Replaces the handle's target in place, so one allocated handle is reused for each
        // message.
        gcHandle.Target = message;
        return handle;
    }

    [SecuritySafeCritical]
    internal unsafe static string GetHandleMessage(eq* handle)
    {
        nint pointer = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        // Returns null if no message has been set since AllocLanguageHandle.
        return (string)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockObject()
    {
        // Wraps the stored handle value as a GCHandle, boxed; returns null when no handle is
        // stored.
        if (lockHandle != null)
        {
            nint pointer = new IntPtr(lockHandle);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetLockObject(object value)
    {
        lockHandle = null;
        ait(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        return aiu() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLockDepth()
    {
        // The first entry creates the lock object and resets the depth before counting it, so the
        // depth is 1 after the first call.
        if (!HasLockObject())
        {
            SetLockObject(new object());
            lockDepth = 0;
        }
        lockDepth++;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLockDepth()
    {
        // Calls must pair with EnterLockDepth; if there are more exits than entries the depth goes
        // below 0 and aiv is never reached again.
        lockDepth--;
        if (lockDepth == 0)
        {
            aiv();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Assumes the lock object exists; TryEnterLock checks this first.
        Monitor.Enter(aiu());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(aiu());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Returns false without blocking when no lock object exists yet.
        bool entered = false;
        if (HasLockObject())
        {
            EnterLock();
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        // Exits only when a lock object exists, and reports whether it did.
        bool exited = false;
        if (HasLockObject())
        {
            ExitLock();
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureLockCreated()
    {
        // Also adds one to the depth, so every call should be balanced by ReleaseLockDepth.
        EnterLockDepth();
        return HasLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockDepth()
    {
        ExitLockDepth();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // Returns 0 and allocates nothing when no lock object is available; otherwise it sets up
        // an empty 32-entry table (256 bytes) whose start and end are equal.
        int result = 0;
        if (EnsureLockCreated())
        {
            IntPtr table = Marshal.AllocHGlobal(256);
            yg = (delegate*<void>*)EncodePointer(table.ToPointer());
            yh = yg;
            yf = 32uL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when no lock was available and no table was
        // allocated.
        if (EnsureLockCreated())
        {
            IntPtr table = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(table.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle module = GetThisModuleHandle();
        // The function-pointer value carries a metadata token, which is resolved in this module
        // and then turned into a callable native pointer.
        methodHandle = module.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>Set when the macros folder's edit lock may have changed hands (the dialog rechecks it).</summary>
    internal static bool MacroStatusChanged;

    // macroIsEnabled: application macros are allowed and not disabled after an exception
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MacrosEnabled()
    {
        // The exception flag can switch macros off even when the application option allows them.
        return ShouldRunMacros() && !MacroHookup.HookupMgr.IsDisabledByException();
    }

    // macroHasMacros: the document's hookup holds modules
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DocumentHasMacros(ADocument* pADoc)
    {
        MacroHookup.DocHookup docHookup = MacroHookup.HookupMgr.GetInstance().GetDocHookup(pADoc);
        // A document without a hookup counts as having no macros.
        return docHookup != null && docHookup.HasModules;
    }

    // The document events: a document gets its hookup when created or opened and loses it when closing;
    // saving keeps what the IDE has open
    internal unsafe static void HandleDocumentEvent(ADocument* pADoc, c.DocumentEvent documentEvent)
    {
        // Events without a document are ignored, so the manager never receives a null key.
        if (pADoc == null)
        {
            return;
        }
        MacroHookup.HookupMgr hookupMgr = MacroHookup.HookupMgr.GetInstance();
        // Events not listed below, DE_DocumentSaved among them, fall through without any action.
        switch (documentEvent)
        {
            case c.DocumentEvent.DE_DocumentCreated:
            case c.DocumentEvent.DE_DocumentOpened:
                hookupMgr.AddDocHookup(pADoc);
                break;
            case c.DocumentEvent.DE_DocumentClosing:
                hookupMgr.RemoveDocHookup(pADoc);
                break;
            case c.DocumentEvent.DE_DocumentSaving:
            case c.DocumentEvent.DE_SynchronizingWithCentral:
                // Only documents that already have a hookup are refreshed; a missing hookup is
                // skipped without an error.
                MacroHookup.DocHookup docHookup = hookupMgr.GetDocHookup(pADoc);
                if (docHookup != null)
                {
                    docHookup.updateModulesWithIDEOpened();
                }
                break;
        }
    }

    // Clears the read-only flag of every file below a folder (the IDE and source control leave some)
    internal static void ClearReadOnlyAttributes(string dir)
    {
        // Goes through files in all subfolders, but folders' own attributes are left unchanged.
        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
        {
            FileAttributes attributes = File.GetAttributes(file);
            if ((attributes & FileAttributes.ReadOnly) != 0)
            {
                // Removes only the ReadOnly bit and keeps the file's other attributes.
                File.SetAttributes(file, attributes & ~FileAttributes.ReadOnly);
            }
        }
    }
}
