// Stand-in for the CAD host's native side of the macro manager (part 021): the data blocks the native
// macro-manager dialog exchanges with the managed back end (hookup and module data, input status), the
// host's documents and options as the back end reads them, the add-in manager, the idle queue and the
// C++ runtime's start-up glue. Plain declarations linked into part 021: a block keeps what it is
// given and hands it back. In this tree the example and the tests do the native dialog's part.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.UI;

[assembly: InternalsVisibleTo("example")]
[assembly: InternalsVisibleTo("Tests")]

public enum ModuleType { CS, VB, Ruby, Python, Unknown }

public enum UserInputStatus { NORMAL, NAME_INVALID, NAME_EXISTED, MODULE_FILE_PATH_TOOLONG }

public struct ModuleStatus
{
    public enum Enum { NORMAL, MODIFIED, BUILD_FAILED }
}

public struct ApplicationMacroOptions
{
    public enum Enum { EnableApplicationMacros, DisableApplicationMacros, AskBeforeEnablingApplicationMacros }
}

public struct UIDocumentMacroOptions
{
    public enum Enum { EnableDocumentMacros, DisableDocumentMacros, AskBeforeEnablingDocumentMacros }
}

/// <summary>A native block: a handle to the managed value it holds.</summary>
public unsafe struct NativeBlock
{
    IntPtr handle;

    public static T* New<T>(object value) where T : unmanaged
    {
        T* p = (T*)Marshal.AllocHGlobal(sizeof(NativeBlock));
        ((NativeBlock*)p)->handle = GCHandle.ToIntPtr(GCHandle.Alloc(value));
        return p;
    }

    public static object Get(void* p) { return p == null ? null : GCHandle.FromIntPtr(((NativeBlock*)p)->handle).Target; }

    public static void Free(void* p)
    {
        if (p == null) return;
        GCHandle.FromIntPtr(((NativeBlock*)p)->handle).Free();
        Marshal.FreeHGlobal((IntPtr)p);
    }
}

/// <summary>What the dialog shows of one module.</summary>
public unsafe struct ModuleData
{
    public class Fields
    {
        public string Name, Description;
        public ModuleType Type;
        public ModuleStatus.Enum Status;
        public bool IsApp;
        public List<KeyValuePair<string, string>> Macros = new List<KeyValuePair<string, string>>();
    }
    NativeBlock block;
    public static ModuleData* Create() { return NativeBlock.New<ModuleData>(new Fields()); }
    public static Fields Of(ModuleData* p) { return (Fields)NativeBlock.Get(p); }
}

/// <summary>The dialog's list of module data.</summary>
public unsafe struct ModuleDataBuffer
{
    NativeBlock block;
    public static ModuleDataBuffer* Create() { return NativeBlock.New<ModuleDataBuffer>(new List<IntPtr>()); }
    public static List<IntPtr> Of(ModuleDataBuffer* p) { return (List<IntPtr>)NativeBlock.Get(p); }
}

/// <summary>What the dialog shows of one hookup (the application or a document).</summary>
public unsafe struct HookupData
{
    public class Fields
    {
        public string Name;
        public object HostObject;
        public bool IsApp, IsEnabled, IsEditEnabled, IsApplicationOrActiveDoc;
    }
    NativeBlock block;
    public static HookupData* Create() { return NativeBlock.New<HookupData>(new Fields()); }
    public static Fields Of(HookupData* p) { return (Fields)NativeBlock.Get(p); }
}

/// <summary>The dialog's list of hookup data.</summary>
public unsafe struct bl
{
    NativeBlock block;
    public static bl* Create() { return NativeBlock.New<bl>(new List<IntPtr>()); }
    public static List<IntPtr> Of(bl* p) { return (List<IntPtr>)NativeBlock.Get(p); }
}

/// <summary>A document as the host's native side knows it: a handle to its UIDocument.</summary>
public unsafe struct ADocument
{
    NativeBlock block;
}

public struct MacroCrashHook { }
public struct MacroElement { }
public struct ControlledDocAccess { }
public struct ControlledConstDocAccess { }
public struct ElementId { int id; }
public struct MacrosEventInfo { }
public struct AddInItem { NativeBlock block; }
public struct AddInManager { }
public struct SetCurrentAddinScope { }
public struct APITransactionControlScope { }
public struct AString { NativeBlock block; }
public struct Options { }
public struct RevitAPIEventArgs { NativeBlock block; }
public struct DocumentCreatedEventArgs { NativeBlock block; }
public struct DocumentOpenedEventArgs { NativeBlock block; }
public struct DocumentClosingEventArgs { NativeBlock block; }
public struct DocumentSavingEventArgs { NativeBlock block; }
public struct DocumentSavingAsEventArgs { NativeBlock block; bool asCentral; }
public struct DocumentSynchronizingWithCentralEventArgs { NativeBlock block; }
public struct DocumentSavedEventArgs { NativeBlock block; }
public struct DocumentSavedAsEventArgs { NativeBlock block; }
public struct DocumentSynchronizedWithCentralEventArgs { NativeBlock block; }
public struct MacroDocumentCreatedObserver { }
public struct MacroDocumentOpenedObserver { }
public struct MacroDocumentClosingObserver { }
public struct MacroDocumentSavingObserver { }
public struct MacroDocumentSavingAsObserver { }
public struct MacroDocumentSynchronizingWithCentralObserver { }
public struct MacroDocumentSavedObserver { }
public struct MacroDocumentSavedAsObserver { }
public struct MacroDocumentSynchronizedWithCentralObserver { }

internal struct c
{
    internal enum DocumentEvent { DE_DocumentCreated, DE_DocumentOpened, DE_DocumentClosing, DE_DocumentSaving, DE_SynchronizingWithCentral, DE_DocumentSaved }
}

/// <summary>The host's side that a run sets: the application, its documents, the macro options and folder.</summary>
public static unsafe class MacroNativeHost
{
    static readonly Dictionary<object, IntPtr> documents = new Dictionary<object, IntPtr>();

    public static UIApplication Application { get; set; }
    /// <summary>The host's macros folder (the application's modules and the documents' extracted modules live below it).</summary>
    public static string MacrosFolder { get; set; } = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CADHost", "Macros");
    public static ApplicationMacroOptions.Enum ApplicationMacroOption { get; set; } = ApplicationMacroOptions.Enum.EnableApplicationMacros;
    public static UIDocumentMacroOptions.Enum DocumentMacroOption { get; set; } = UIDocumentMacroOptions.Enum.EnableDocumentMacros;
    /// <summary>The add-in the host counts as current (set while a macro runs).</summary>
    public static string CurrentAddIn { get; internal set; }
    /// <summary>Functions posted to the host's main thread, run by <see cref="RunQueued"/>.</summary>
    internal static readonly Queue<KeyValuePair<IntPtr, IntPtr>> queued = new Queue<KeyValuePair<IntPtr, IntPtr>>();

    /// <summary>The native document of a UIDocument (the same block for the same document).</summary>
    public static ADocument* GetADocument(UIDocument uidoc)
    {
        if (uidoc == null) return null;
        IntPtr p;
        if (!documents.TryGetValue(uidoc.Document, out p))
        {
            p = (IntPtr)NativeBlock.New<ADocument>(uidoc);
            documents.Add(uidoc.Document, p);
        }
        return (ADocument*)p;
    }

    public static UIDocument GetUIDocument(ADocument* pADoc) { return (UIDocument)NativeBlock.Get(pADoc); }

    /// <summary>Event arguments naming a document, as the host hands them to an observer.</summary>
    public static T* EventArgs<T>(UIDocument uidoc) where T : unmanaged { return NativeBlock.New<T>(uidoc); }

    public static void RunQueued()
    {
        while (queued.Count > 0)
        {
            var item = queued.Dequeue();
            ((delegate*<void*, void>)item.Key)((void*)item.Value);
        }
    }
}

internal unsafe partial class Module1
{
    internal static IntPtr versionWrap_RevitApplication_GetADocumentPointer(UIDocument doc) { return (IntPtr)MacroNativeHost.GetADocument(doc); }

    internal static ADocument* getADocument() { return MacroNativeHost.GetADocument(MacroNativeHost.Application?.ActiveUIDocument); }

    internal static ADocument* GetEventDocument(RevitAPIEventArgs* eventArgs) { return MacroNativeHost.GetADocument((UIDocument)NativeBlock.Get(eventArgs)); }

    internal static bool IsSavingAsCentralFile(DocumentSavingAsEventArgs* eventArgs) { return false; }

    internal static void postQueuedFunction(delegate*<void*, void> function, void* data)
    {
        if (function != null)
            MacroNativeHost.queued.Enqueue(new KeyValuePair<IntPtr, IntPtr>((IntPtr)function, (IntPtr)data));
    }

    internal static bool CheckoutPRF(ADocument* pADoc, MacroElement* pMacroElement) { return true; }

    internal static bool ElementExists(ControlledConstDocAccess* cda, ElementId id) { return true; }

    static Options options;
    internal static Options* getOptions() { fixed (Options* p = &options) return p; }
    internal static ApplicationMacroOptions.Enum GetApplicationMacroOption(Options* p0) { return MacroNativeHost.ApplicationMacroOption; }
    internal static UIDocumentMacroOptions.Enum GetDocumentMacroOption(Options* p0) { return MacroNativeHost.DocumentMacroOption; }

    static AddInManager addInManager;
    internal static AddInManager* getAddInManagerForWrite() { fixed (AddInManager* p = &addInManager) return p; }
    internal static void SetCurrentAddIn(AddInManager* manager, AddInItem* item) { MacroNativeHost.CurrentAddIn = (string)NativeBlock.Get(item); }
    internal static AddInItem* CreateAddInItem(string path) { return NativeBlock.New<AddInItem>(path); }

    internal static void DestroyAPITransactionControlScope(APITransactionControlScope* p0) { }
    internal static void delete(void* p0) { }
}

internal unsafe partial class Module1
{
    internal static UIApplication GetUIApplication() { return MacroNativeHost.Application; }
    internal static UIDocument GetUIDocument(ADocument* pADoc) { return MacroNativeHost.GetUIDocument(pADoc); }
    internal static string GetMacrosFolder() { return MacroNativeHost.MacrosFolder; }
    internal static bool IsWorksharingEnabled(ADocument* pADoc) { return false; }
    internal static MacroElement* GetMacroElement(ControlledDocAccess* cda, ElementId id) { return null; }
}
