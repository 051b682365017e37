// Stand-in for the CAD host's native macro objects behind the public macro API (part 027): the macro
// manager, its modules and macros, their iterators and the weak links the API's wrappers hold. Plain
// declarations linked into part 027: the macro data is what a run puts in (MacroNativeData), and a
// native object lives until it is deleted. The API layer's native half creates the wrappers; in this
// tree the example and the tests do that part.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("example")]
[assembly: InternalsVisibleTo("Tests")]

/// <summary>A native object: a handle to the managed value it holds.</summary>
public unsafe struct MacroNativeBlock
{
    IntPtr handle;

    internal static T* New<T>(object value) where T : unmanaged
    {
        T* p = (T*)Marshal.AllocHGlobal(sizeof(MacroNativeBlock));
        ((MacroNativeBlock*)p)->handle = GCHandle.ToIntPtr(GCHandle.Alloc(value));
        return p;
    }

    internal static object Get(void* p) { return GCHandle.FromIntPtr(((MacroNativeBlock*)p)->handle).Target; }

    internal static void Free(void* p)
    {
        GCHandle.FromIntPtr(((MacroNativeBlock*)p)->handle).Free();
        Marshal.FreeHGlobal((IntPtr)p);
    }
}

/// <summary>The host's macro data a run sets: modules by name, each with its macros' names.</summary>
public static unsafe class MacroNativeData
{
    public class ModuleEntry
    {
        public string Name;
        public List<string> Macros = new List<string>();
        internal bool Deleted;
    }
    internal class ManagerEntry
    {
        public List<ModuleEntry> Modules = new List<ModuleEntry>();
        internal bool Deleted;
    }
    internal class Cursor
    {
        public System.Collections.IList Items;
        public int Position = -1;
    }

    /// <summary>A new native macro manager holding these modules.</summary>
    public static MacroManager* CreateManager(params ModuleEntry[] modules)
    {
        ManagerEntry entry = new ManagerEntry();
        entry.Modules.AddRange(modules);
        return MacroNativeBlock.New<MacroManager>(entry);
    }

    public static ModuleEntry Module(string name, params string[] macros)
    {
        ModuleEntry entry = new ModuleEntry { Name = name };
        entry.Macros.AddRange(macros);
        return entry;
    }

    /// <summary>The host deletes its native manager (and its modules): wrappers still held go invalid.</summary>
    public static void DeleteManager(MacroManager* manager)
    {
        ManagerEntry entry = (ManagerEntry)MacroNativeBlock.Get(manager);
        entry.Deleted = true;
        foreach (ModuleEntry module in entry.Modules) module.Deleted = true;
    }
}

public struct MacroManager { MacroNativeBlock block; }
public struct MacroModule { MacroNativeBlock block; }
public struct Macro { MacroNativeBlock block; }
public struct ModuleSettings { MacroNativeBlock block; }
public struct MacroManagerIterator { MacroNativeBlock block; }
public struct MacroModuleIterator { MacroNativeBlock block; }
public struct MacroManagerWeakLink { MacroNativeBlock block; }
public struct MacroModuleWeakLink { MacroNativeBlock block; }
public struct ProxyLink { MacroNativeBlock block; }
public struct RevitApplication { }
public struct RevitListener { }

internal static unsafe partial class Module1
{
    internal static RevitApplication* GetRevitApplication() { return null; }
    internal static RevitListener* ToRevitListener(RevitApplication* application) { return (RevitListener*)application; }
    internal static void delete(void* p) { MacroNativeBlock.Free(p); }

    // Weak links: a link to a native object; the object may be deleted while the link lives
    internal static MacroManagerWeakLink* MacroManagerWeakLink_Create(MacroManager* p) { return MacroNativeBlock.New<MacroManagerWeakLink>((IntPtr)p); }
    internal static MacroModuleWeakLink* MacroModuleWeakLink_Create(MacroModule* p) { return MacroNativeBlock.New<MacroModuleWeakLink>((IntPtr)p); }
    internal static void MacroManagerWeakLink_Delete(MacroManagerWeakLink* link, uint flags) { MacroNativeBlock.Free(link); }
    internal static void MacroModuleWeakLink_Delete(MacroModuleWeakLink* link, uint flags) { MacroNativeBlock.Free(link); }
    internal static void validateManagedInstance(void* weakPtr)
    {
        if (weakPtr == null) throw new ObjectDisposedException(null, "The managed object was disposed.");
    }
    internal static void* GetCachedAccessPointer(ProxyLink* link)
    {
        void* p = (void*)(IntPtr)MacroNativeBlock.Get(link);
        object target = MacroNativeBlock.Get(p);
        bool deleted = target is MacroNativeData.ManagerEntry ? ((MacroNativeData.ManagerEntry)target).Deleted : ((MacroNativeData.ModuleEntry)target).Deleted;
        return deleted ? null : p;
    }
    internal static void validateNativeInstance(void* p)
    {
        if (p == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The referenced object is not valid, possibly because it has been deleted from the database, or its creation was undone.");
    }

    internal static MacroManagerIterator* MacroManager_CreateIterator(MacroManager* manager)
    {
        MacroNativeData.ManagerEntry entry = (MacroNativeData.ManagerEntry)MacroNativeBlock.Get(manager);
        return MacroNativeBlock.New<MacroManagerIterator>(new MacroNativeData.Cursor { Items = entry.Modules });
    }
    internal static MacroModuleIterator* MacroModule_CreateIterator(MacroModule* module)
    {
        MacroNativeData.ModuleEntry entry = (MacroNativeData.ModuleEntry)MacroNativeBlock.Get(module);
        return MacroNativeBlock.New<MacroModuleIterator>(new MacroNativeData.Cursor { Items = entry.Macros });
    }
    internal static bool Iterator_MoveNext(void* iterator)
    {
        MacroNativeData.Cursor cursor = (MacroNativeData.Cursor)MacroNativeBlock.Get(iterator);
        if (cursor.Position < cursor.Items.Count) cursor.Position++;
        return cursor.Position < cursor.Items.Count;
    }
    internal static void Iterator_Reset(void* iterator) { ((MacroNativeData.Cursor)MacroNativeBlock.Get(iterator)).Position = -1; }
    static object Iterator_Current(void* iterator)
    {
        MacroNativeData.Cursor cursor = (MacroNativeData.Cursor)MacroNativeBlock.Get(iterator);
        if (cursor.Position < 0 || cursor.Position >= cursor.Items.Count) throw new InvalidOperationException("The iterator is not on an element.");
        return cursor.Items[cursor.Position];
    }
    // The module a manager iterator is on: the manager's own native module (the same one for each visit)
    static readonly Dictionary<object, IntPtr> modules = new Dictionary<object, IntPtr>();
    internal static MacroModule* MacroManagerIterator_Current(MacroManagerIterator* iterator)
    {
        object entry = Iterator_Current(iterator);
        IntPtr p;
        if (!modules.TryGetValue(entry, out p)) modules.Add(entry, p = (IntPtr)MacroNativeBlock.New<MacroModule>(entry));
        return (MacroModule*)p;
    }
    // The macro a module iterator is on: a new native macro the wrapper owns
    internal static Macro* MacroModuleIterator_Current(MacroModuleIterator* iterator) { return MacroNativeBlock.New<Macro>(Iterator_Current(iterator)); }
    internal static string MacroModule_GetName(MacroModule* module) { return ((MacroNativeData.ModuleEntry)MacroNativeBlock.Get(module)).Name; }
    internal static string Macro_GetName(Macro* macro) { return (string)MacroNativeBlock.Get(macro); }

    internal static void Macro_Dispose(Macro* p) { }
    internal static void MacroModule_Dispose(MacroModule* p) { }
    internal static void ModuleSettings_Dispose(ModuleSettings* p) { }
    internal static void Macro_Release(RevitListener* listener, Macro* p) { MacroNativeBlock.Free(p); }
    internal static void MacroModule_Release(RevitListener* listener, MacroModule* p) { }
    internal static void ModuleSettings_Release(RevitListener* listener, ModuleSettings* p) { MacroNativeBlock.Free(p); }
    internal static void MacroManagerIterator_Release(RevitListener* listener, MacroManagerIterator* p) { MacroNativeBlock.Free(p); }
    internal static void MacroModuleIterator_Release(RevitListener* listener, MacroModuleIterator* p) { MacroNativeBlock.Free(p); }
}
