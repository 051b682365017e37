// 021 and 027: the native macro-manager dialog's part over the macro manager's back end, and a walk over
// the public macro API. Commands run in order in one host session, separated by "+".
extern alias hookup;
extern alias macroapi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MacroHookup = hookup::MacroHookup;
using HookupModule1 = hookup::Module1;
using MacroNativeHost = hookup::MacroNativeHost;
using bl = hookup::bl;
using HookupData = hookup::HookupData;
using ModuleData = hookup::ModuleData;
using ModuleDataBuffer = hookup::ModuleDataBuffer;
using ModuleType = hookup::ModuleType;
using UserInputStatus = hookup::UserInputStatus;
using DocumentOpenedEventArgs = hookup::DocumentOpenedEventArgs;

namespace Example
{
    static partial class Program
    {
        /// <summary>
        /// Commands are run in order against one application. An unknown command returns 1 at once,
        /// and the commands after it never run. A failed or refused command sets the result to 2,
        /// and the commands after it still run. Otherwise the result is 0.
        /// </summary>
        [Verb("macros", "<macros folder> <command> [+ <command> ...]: the macro manager dialog's part. Commands: list | open-doc <title> | app | "
            + "new-module <name> cs|vb [description] | new-macro <module> <macro> [description] | code <module> <macro> <C# statement> (edit and build) | "
            + "run <module> <macro> | step <module> <macro> (in the IDE's debugger) | describe <module> <description> | describe-macro <module> <macro> <description> | delete-macro <module> <macro> | "
            + "delete-module <module> | lock | unlock (another session holds / releases the folder)")]
        static unsafe int Macros(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("macros needs a folder and a command"); return 1; }
            // Sets the host's static folder and application before the first call to
            // HookupMgr.GetInstance below.
            MacroNativeHost.MacrosFolder = Path.GetFullPath(args[0]);
            var app = new UIApplication(new Application());
            MacroNativeHost.Application = app;
            // The object that later commands act on: the application at first, a document after
            // open-doc, and the application again after app.
            object target = app;
            // Holds the stream that lock opens; unlock and the end of the method close it.
            FileStream otherSession = null;
            int result = 0;
            // Splits at each "+". For example, "list + new-module M cs" gives [["list"],
            // ["new-module","M","cs"]]. Empty groups, from a leading or doubled "+", are skipped
            // in the loop.
            var commands = new List<List<string>> { new List<string>() };
            foreach (var a in args.Skip(1))
                if (a == "+") commands.Add(new List<string>()); else commands.Last().Add(a);
            foreach (var c in commands.Where(c => c.Count > 0))
            {
                // A missing argument comes back as "", so optional names and descriptions turn
                // into empty strings rather than throwing.
                string Arg(int i) => i < c.Count ? c[i] : "";
                // Opens MacroOpenMe in the folder with FileShare.None while this process keeps it
                // open. lock does not touch the hookup manager.
                if (c[0] == "lock") { otherSession = new FileStream(Path.Combine(args[0], "MacroOpenMe"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); Console.WriteLine("another session holds the macros folder"); continue; }
                // Sets the hookup's MacroStatusChanged flag. The next command calls
                // ChangeMacroStatusIfNeeded before it gets its hookup.
                if (c[0] == "unlock") { otherSession?.Close(); HookupModule1.MacroStatusChanged = true; Console.WriteLine("the other session released the macros folder"); continue; }
                if (c[0] == "open-doc")
                {
                    var uidoc = new UIDocument(new Document { Title = Arg(1) });
                    app.ActiveUIDocument = uidoc;
                    // Raises the hookup's document-opened handler with the new UIDocument, so the
                    // manager can hand out a hookup for it.
                    HookupModule1.OnDocumentOpened(null, MacroNativeHost.EventArgs<DocumentOpenedEventArgs>(uidoc));
                    target = uidoc;
                    Console.WriteLine("opened " + Arg(1));
                    continue;
                }
                if (c[0] == "app") { target = app; continue; }

                var mgr = MacroHookup.HookupMgr.GetInstance();
                // Runs before every command's GetHookup, so a lock or unlock issued earlier in the
                // same session takes effect.
                mgr.ChangeMacroStatusIfNeeded();
                var hook = mgr.GetHookup(target);
                // list, run and step only read. Every other command edits and needs IsEditEnabled
                // on the target's hookup.
                bool edit = c[0] != "list" && c[0] != "run" && c[0] != "step";
                if (edit && !hook.IsEditEnabled) { Console.WriteLine(c[0] + ": refused, the macros are read-only (another session has them open)"); result = 2; continue; }
                // Stays NORMAL unless a name check rejects the input. The report line then shows
                // the status instead of ok or failed.
                UserInputStatus status = UserInputStatus.NORMAL;
                bool ok = true;
                switch (c[0])
                {
                    case "list":
                        // A native list that macroGetHookupDatas fills with one pointer per
                        // hookup, for the application and each open document.
                        bl* hookups = bl.Create();
                        HookupModule1.macroGetHookupDatas(hookups);
                        foreach (IntPtr h in bl.Of(hookups))
                        {
                            var hd = HookupData.Of((HookupData*)h);
                            Console.WriteLine((hd.IsApp ? "application" : "document " + hd.Name) + (hd.IsEnabled ? "" : " (macros disabled)") + (hd.IsEditEnabled ? "" : " (read-only)"));
                            // A fresh buffer for each hookup, filled with that host object's
                            // module data.
                            ModuleDataBuffer* buffer = ModuleDataBuffer.Create();
                            mgr.GetModuleDatas(hd.HostObject, buffer);
                            foreach (var md in ModuleDataBuffer.Of(buffer).Select(p => ModuleData.Of((ModuleData*)p)))
                            {
                                Console.WriteLine("  module " + md.Name + " [" + md.Type + ", " + md.Status + "] " + md.Description);
                                foreach (var m in md.Macros) Console.WriteLine("    macro " + m.Key + " " + m.Value);
                            }
                        }
                        break;
                    case "new-module":
                        // Anything but "vb", including a missing language, makes a C# module.
                        bool cs = Arg(2) != "vb";
                        hook.CheckUserInputForModuleName(Arg(1), cs, &status);
                        // && skips NewModule when the name check changed the status.
                        ok = status == UserInputStatus.NORMAL && hook.NewModule(Arg(1), cs ? ModuleType.CS : ModuleType.VB, false, Arg(3));
                        break;
                    case "new-macro":
                        hook.CheckUserInputForMacroName(Arg(1), Arg(2), &status);
                        ok = status == UserInputStatus.NORMAL && hook.NewMacro(Arg(1), Arg(2), Arg(3));
                        break;
                    case "code":
                        // the user's part in the IDE: a statement into the macro's body, then Build
                        ok = hook.EditModule(Arg(1));
                        var module = hook.GetModule(Arg(1));
                        // The macro source is ModuleFolder/Source/<module>/ThisApplication.cs for
                        // an application module, or ThisDocument.cs for a document module.
                        string file = Path.Combine(module.ModuleFolder, "Source", module.ModuleName, (module.IsApp ? "ThisApplication" : "ThisDocument") + ".cs");
                        string text = File.ReadAllText(file);
                        // Finds the first "{" after "public void <macro>()" and inserts the
                        // statement just after it, on a new line indented twelve spaces. For
                        // example, "void Hi()\r\n{ }" becomes "void Hi()\r\n{\r\n            stmt
                        // }".
                        int at = text.IndexOf("{", text.IndexOf("public void " + Arg(2) + "()")) + 1;
                        File.WriteAllText(file, text.Insert(at, "\r\n            " + Arg(3)));
                        // Build runs only when EditModule succeeded; the file is edited either
                        // way. After a failure the IDE's last build output is printed.
                        ok = ok && module.BoundDesignTime.Build();
                        if (!ok) Console.WriteLine(module.BoundDesignTime.SharpDevelopIDE.LastBuildOutput);
                        break;
                    case "run": ok = hook.ExecuteMacro(Arg(1), Arg(2)); break;
                    case "step": ok = hook.StepIntoMacro(Arg(1), Arg(2)); break;
                    case "describe": ok = hook.SetModuleProperties(Arg(1), Arg(2)); break;
                    case "describe-macro": ok = hook.SetMacroProperties(Arg(1), Arg(2), Arg(3)); break;
                    case "delete-macro": ok = hook.DeleteMacro(Arg(1), Arg(2)); break;
                    case "delete-module": ok = hook.DeleteModule(Arg(1)); break;
                    default: Console.WriteLine("unknown command " + c[0]); return 1;
                }
                // list prints its own output. Every other command prints its words followed by the
                // rejected status name, ok, or failed.
                if (c[0] != "list") Console.WriteLine(string.Join(" ", c) + ": " + (status != UserInputStatus.NORMAL ? status.ToString() : ok ? "ok" : "failed"));
                if (!ok) result = 2;
            }
            // The manager is disposed once, after all commands. A lock still held is released
            // afterwards.
            MacroHookup.HookupMgr.GetInstance().Dispose();
            otherSession?.Close();
            return result;
        }

        /// <summary>
        /// Each argument is "&lt;module&gt;:&lt;macro&gt;,&lt;macro&gt;". With no colon the module
        /// has no macros, and empty names are dropped, so "M:a,,b" gives macros a and b. Always
        /// returns 0.
        /// </summary>
        [Verb("macro-api", "<module>:<macro>,<macro> ...: enumerates the modules and macros of a macro manager over the host's macro data, then disposes it")]
        static unsafe int MacroApi(string[] args)
        {
            var modules = args.Select(a => a.Split(':')).Select(p => macroapi::MacroNativeData.Module(p[0], p.Length > 1 ? p[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0])).ToArray();
            var manager = new macroapi::Autodesk.Revit.DB.Macros.MacroManager(macroapi::MacroNativeData.CreateManager(modules));
            // Each macro is disposed right after its name is printed.
            foreach (var module in manager)
            {
                Console.WriteLine("module " + module.Name);
                foreach (var macro in module)
                    using (macro)
                        Console.WriteLine("  macro " + macro.Name);
            }
            manager.Dispose();
            // Only an ObjectDisposedException from this call after Dispose is caught and printed;
            // other exceptions pass through.
            try { manager.GetMacroManagerIterator(); }
            catch (ObjectDisposedException e) { Console.WriteLine("after Dispose: " + e.Message); }
            return 0;
        }
    }
}
