/*
 * Tests for the macro manager. The two extern aliases keep apart the hookup assembly and the macro
 * API assembly, whose type names are mapped below. Each test points MacroNativeHost at a shared
 * temporary folder and a new application, then works through the HookupMgr singleton. Dispose
 * drops that singleton, so the next GetInstance starts again from what is in the folder. The class
 * is unsafe because module data buffers and input statuses are passed by pointer.
 */
extern alias hookup;
extern alias macroapi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;
using HookupMgr = hookup::MacroHookup.HookupMgr;
using Hookup = hookup::MacroHookup.Hookup;
using HookupModule1 = hookup::Module1;
using MacroNativeHost = hookup::MacroNativeHost;
using ModuleData = hookup::ModuleData;
using ModuleDataBuffer = hookup::ModuleDataBuffer;
using ModuleType = hookup::ModuleType;
using UserInputStatus = hookup::UserInputStatus;
using ApplicationMacroOptions = hookup::ApplicationMacroOptions;
using DocumentOpenedEventArgs = hookup::DocumentOpenedEventArgs;
using DocumentClosingEventArgs = hookup::DocumentClosingEventArgs;
using MacroNativeData = macroapi::MacroNativeData;
using MacroManager = macroapi::Autodesk.Revit.DB.Macros.MacroManager;

namespace Tests
{
    // 021 and 027: the macro manager's back end driven as the native dialog drives it, and the public macro API.
    public unsafe class MacrosTests : IDisposable
    {
        /// <summary>
        /// Static, so every test in the class shares one folder. Each test uses its own module
        /// names.
        /// </summary>
        static readonly string folder = Path.Combine(Path.GetTempPath(), "macros-tests-" + Guid.NewGuid().ToString("N"));
        readonly UIApplication app = new UIApplication(new Application());

        public MacrosTests()
        {
            // Must be set before the first call to HookupMgr.GetInstance in a test, since the
            // manager reads them.
            MacroNativeHost.MacrosFolder = folder;
            MacroNativeHost.Application = app;
            MacroNativeHost.ApplicationMacroOption = ApplicationMacroOptions.Enum.EnableApplicationMacros;
        }

        /// <summary>
        /// Runs after each test, so the next test gets a fresh manager.
        /// </summary>
        public void Dispose() { HookupMgr.GetInstance().Dispose(); }

        static Dictionary<string, string[]> Modules(object hostObject)
        {
            // The buffer is filled by GetModuleDatas and then read as module data. ToDictionary
            // maps each module name to its macro names and throws on a repeated module name.
            ModuleDataBuffer* buffer = ModuleDataBuffer.Create();
            HookupMgr.GetInstance().GetModuleDatas(hostObject, buffer);
            return ModuleDataBuffer.Of(buffer).Select(p => ModuleData.Of((ModuleData*)p)).ToDictionary(m => m.Name, m => m.Macros.Select(k => k.Key).ToArray());
        }

        static Hookup NewModule(object hostObject, string module, params string[] macros)
        {
            Hookup hookup = HookupMgr.GetInstance().GetHookup(hostObject);
            // Asserts that each module and macro is created, so a refused name fails at the point
            // where it is created.
            Assert.True(hookup.NewModule(module, ModuleType.CS, false, module + " module"));
            foreach (string macro in macros)
                Assert.True(hookup.NewMacro(module, macro, macro + " macro"));
            return hookup;
        }

        /// <summary>
        /// Adds a statement to a macro body and rebuilds the module. For example, for "public void
        /// Write() {" the statement goes right after the "{". If the method text is not found,
        /// IndexOf returns -1 and the outer IndexOf throws.
        /// </summary>
        static void Code(Hookup hookup, string module, string macro, string statement)
        {
            var m = hookup.GetModule(module);
            string file = Path.Combine(m.ModuleFolder, "Source", module, "ThisApplication.cs");
            string text = File.ReadAllText(file);
            File.WriteAllText(file, text.Insert(text.IndexOf("{", text.IndexOf("public void " + macro + "()")) + 1, statement));
            // The edited source is only taken up after EditModule, and Build must succeed before
            // the macro can run.
            Assert.True(hookup.EditModule(module));
            Assert.True(m.BoundDesignTime.Build());
        }

        [Fact]
        public void ApplicationAndDocumentModulesListTheirMacros()
        {
            NewModule(app, "AppTools", "First", "Second");
            var uidoc = new UIDocument(new Document { Title = "House" });
            app.ActiveUIDocument = uidoc;
            // The document must be opened through this event before it can have a module of its
            // own.
            HookupModule1.OnDocumentOpened(null, MacroNativeHost.EventArgs<DocumentOpenedEventArgs>(uidoc));
            NewModule(uidoc, "DocTools", "Count", "Tag");

            Assert.Equal(new[] { "First", "Second" }, Modules(app)["AppTools"]);
            Assert.Equal(new[] { "Count", "Tag" }, Modules(uidoc)["DocTools"]);
            // Application modules are not listed under the document.
            Assert.False(Modules(uidoc).ContainsKey("AppTools"));
            Assert.True(HookupModule1.macroHasMacros(MacroNativeHost.GetADocument(uidoc)));

            // closing the document drops its hookup and its extracted modules
            string docFolder = HookupMgr.GetInstance().GetHookup(uidoc).HookupFolder;
            HookupModule1.OnDocumentClosing(null, MacroNativeHost.EventArgs<DocumentClosingEventArgs>(uidoc));
            Assert.Null(HookupMgr.GetInstance().GetHookup(uidoc));
            Assert.False(Directory.Exists(docFolder));
        }

        [Fact]
        public void NameChecksRefuseInvalidDuplicateAndTooLongNames()
        {
            Hookup hookup = NewModule(app, "Checked", "Existing");
            UserInputStatus status;
            // "1st" is refused as an invalid name.
            hookup.CheckUserInputForModuleName("1st", true, &status);
            Assert.Equal(UserInputStatus.NAME_INVALID, status);
            // "CHECKED" matches the existing "Checked", so the duplicate check ignores case.
            hookup.CheckUserInputForModuleName("CHECKED", true, &status);
            Assert.Equal(UserInputStatus.NAME_EXISTED, status);
            // 60 characters make the module's file path too long under this folder.
            hookup.CheckUserInputForModuleName(new string('L', 60), true, &status);
            Assert.Equal(UserInputStatus.MODULE_FILE_PATH_TOOLONG, status);
            hookup.CheckUserInputForModuleName("Fresh", true, &status);
            Assert.Equal(UserInputStatus.NORMAL, status);
            hookup.CheckUserInputForMacroName("Checked", "existing", &status);
            Assert.Equal(UserInputStatus.NAME_EXISTED, status);
            // "class" is refused as a macro name.
            hookup.CheckUserInputForMacroName("Checked", "class", &status);
            Assert.Equal(UserInputStatus.NAME_INVALID, status);
            // Asking about a module that does not exist returns false.
            Assert.False(hookup.CheckUserInputForMacroName("NoSuchModule", "Any", &status));
        }

        [Fact]
        public void BuiltMacroRunsAndAFailingMacroIsReported()
        {
            string output = Path.Combine(folder, "ran.txt");
            Hookup hookup = NewModule(app, "Runner", "Write", "Fail");
            // The path is put in a verbatim string literal, so backslashes in the temporary path
            // need no escaping.
            Code(hookup, "Runner", "Write", "System.IO.File.WriteAllText(@\"" + output + "\", \"ran\");");
            Code(hookup, "Runner", "Fail", "throw new System.Exception(\"boom\");");

            Assert.True(hookup.ExecuteMacro("Runner", "Write"));
            Assert.Equal("ran", File.ReadAllText(output));
            // A macro that throws, and a macro that does not exist, both make ExecuteMacro return
            // false.
            Assert.False(hookup.ExecuteMacro("Runner", "Fail"));
            Assert.False(hookup.ExecuteMacro("Runner", "Missing"));
            Assert.True(hookup.StepIntoMacro("Runner", "Write"));
        }

        [Fact]
        public void DisabledApplicationMacrosDoNotRun()
        {
            Hookup hookup = NewModule(app, "Secured", "Noop");
            // The option is only read when a new manager starts, so the old one is disposed first.
            HookupMgr.GetInstance().Dispose();
            MacroNativeHost.ApplicationMacroOption = ApplicationMacroOptions.Enum.DisableApplicationMacros;
            hookup = HookupMgr.GetInstance().GetHookup(app);
            Assert.False(HookupModule1.macroIsEnabled());
            // The module built earlier exists, but running it is refused while application macros
            // are disabled.
            Assert.False(hookup.ExecuteMacro("Secured", "Noop"));
        }

        [Fact]
        public void DescribeAndDeleteMacroAndModuleUpdateFolderAndList()
        {
            Hookup hookup = NewModule(app, "Edited", "Keep", "Drop");
            var module = hookup.GetModule("Edited");
            Assert.True(hookup.SetModuleProperties("Edited", "described"));
            Assert.True(hookup.SetMacroProperties("Edited", "Keep", "kept"));
            Assert.True(hookup.DeleteMacro("Edited", "Drop"));
            // A deleted macro can no longer be described.
            Assert.False(hookup.SetMacroProperties("Edited", "Drop", "gone"));
            Assert.Equal(new[] { "Keep" }, Modules(app)["Edited"]);
            // Deleting the macro also removes it from the module's source file.
            Assert.DoesNotContain("Drop", File.ReadAllText(Path.Combine(module.ModuleFolder, "Source", "Edited", "ThisApplication.cs")));

            // the descriptions are read back when the manager starts again
            HookupMgr.GetInstance().Dispose();
            ModuleDataBuffer* buffer = ModuleDataBuffer.Create();
            HookupMgr.GetInstance().GetModuleDatas(app, buffer);
            var data = ModuleDataBuffer.Of(buffer).Select(p => ModuleData.Of((ModuleData*)p)).Single(m => m.Name == "Edited");
            Assert.Equal("described", data.Description);
            Assert.Equal("kept", data.Macros.Single().Value);

            hookup = HookupMgr.GetInstance().GetHookup(app);
            Assert.True(hookup.DeleteModule("Edited"));
            // Deleting a module removes its folder and drops it from the list.
            Assert.False(Directory.Exists(module.ModuleFolder));
            Assert.False(Modules(app).ContainsKey("Edited"));
        }

        [Fact]
        public void SecondSessionIsReadOnlyUntilTheFirstReleasesTheFolder()
        {
            HookupMgr.GetInstance().Dispose();
            // Holding the lock file open with FileShare.None stands for another session owning the
            // folder.
            using (new FileStream(Path.Combine(folder, "MacroOpenMe"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(HookupMgr.GetInstance().GetHookup(app).IsEditEnabled);
                // While the file stays locked, re-checking the status leaves editing disabled.
                HookupMgr.GetInstance().ChangeMacroStatusIfNeeded();
                Assert.False(HookupMgr.GetInstance().GetHookup(app).IsEditEnabled);
            }
            // Once the stream is closed, the same check turns editing back on.
            HookupMgr.GetInstance().ChangeMacroStatusIfNeeded();
            Assert.True(HookupMgr.GetInstance().GetHookup(app).IsEditEnabled);
        }

        [Fact]
        public void MacroApiEnumeratesModulesAndMacrosAndRefusesAfterDispose()
        {
            // A native manager with module A holding macros x and y, and module B holding none.
            var native = MacroNativeData.CreateManager(MacroNativeData.Module("A", "x", "y"), MacroNativeData.Module("B"));
            var manager = new MacroManager(native);
            Assert.Equal(new[] { "A", "B" }, manager.Select(m => m.Name));
            Assert.Equal(new[] { "x", "y" }, manager.First().Select(m => m.Name));
            var iterator = manager.GetMacroManagerIterator();
            // Current throws before the iterator is first moved.
            Assert.Throws<InvalidOperationException>(() => iterator.Current);
            var module = manager.First();

            // Deleting the native data makes the manager and the modules it handed out throw
            // Revit's InvalidOperationException.
            MacroNativeData.DeleteManager(native);
            Assert.Throws<Autodesk.Revit.Exceptions.InvalidOperationException>(() => manager.GetMacroManagerIterator());
            Assert.Throws<Autodesk.Revit.Exceptions.InvalidOperationException>(() => module.Name);
            manager.Dispose();
            // After Dispose, the error is ObjectDisposedException instead.
            Assert.Throws<ObjectDisposedException>(() => manager.GetMacroManagerIterator());
        }
    }
}
