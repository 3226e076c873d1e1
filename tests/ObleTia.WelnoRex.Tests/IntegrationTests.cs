/*
 * Runs the add-in and script integration on real files in a temp folder. An AddIns folder holds a
 * copy of a prebuilt test add-in or assemblies compiled on the spot, and a Scripts folder holds
 * .csx files. Each test writes its files before Connect, and after Connect the add-ins and scripts
 * are listed. Loading, unloading and running then go by index into those lists. The Variables
 * dictionary and the script window's state persist across runs, so Eval reads back what earlier
 * scripts stored. Dispose disconnects before deleting the folder tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObleTia.WelnoRex;
using VstaIntegration;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Add-ins, scripts, event scripts and the script window (part 002) on real files. </summary>
    public class IntegrationTests : IDisposable
    {
        /// <summary>
        /// A GUID-named root keeps test instances apart. Both subfolders are created up front and
        /// given to the integration as its only search paths.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "welnorex-" + Guid.NewGuid().ToString("N"));
        readonly string addIns;
        readonly string scripts;
        readonly VstaRunTimeIntegration integration = new VstaRunTimeIntegration();

        public IntegrationTests()
        {
            addIns = Directory.CreateDirectory(Path.Combine(root, "AddIns")).FullName;
            scripts = Directory.CreateDirectory(Path.Combine(root, "Scripts")).FullName;
            integration.AddInPaths = new List<string> { addIns };
            integration.ScriptPaths = new List<string> { scripts };
        }

        public void Dispose()
        {
            integration.Disconnect();
            Directory.Delete(root, true);
        }

        void PlaceTestAddIn(string options = null)
        {
            var dir = Directory.CreateDirectory(Path.Combine(addIns, "TestAddIn")).FullName;
            // The add-in is taken from a TestAddIn folder under the test output directory and
            // copied into its own subfolder. Options, when given, are written beside it as
            // TestAddIn.config.xml.
            var built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestAddIn", "TestAddIn.dll");
            File.Copy(built, Path.Combine(dir, "TestAddIn.dll"));
            if (options != null)
                File.WriteAllText(Path.Combine(dir, "TestAddIn.config.xml"), options);
        }

        void WriteScript(string relativePath, string code)
        {
            var path = Path.Combine(scripts, relativePath);
            // Creates any subfolders in the relative path, such as the event-name folders used by
            // event scripts.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, code);
        }

        object Eval(string code)
        {
            var result = new ScriptResult();
            // The script's error message becomes the assertion's failure text. On success, the
            // value of the last expression is returned.
            Assert.True(integration.Scripting.RunWindowScript(code, result), result.ErrorMessage);
            return result.ReturnValue;
        }

        static List<string> Calls(IEntryPoint addIn)
        {
            // Reads the add-in's public Calls list by reflection; the list records the entry-point
            // calls made on the add-in, in order.
            return (List<string>)addIn.GetType().GetProperty("Calls").GetValue(addIn);
        }

        [Fact]
        public void AddInIsDiscoveredLoadedAndUnloaded()
        {
            PlaceTestAddIn();
            integration.Connect(null, false);

            var info = Assert.Single(integration.AddInList);
            Assert.Equal("TestAddIn", info.Name);
            Assert.Equal(new Version(1, 2, 3, 4), info.Version);
            Assert.False(info.Loaded);

            // Loading index 0 sets LoadBehavior to 1 and calls InitializeDataBindings, then
            // FinishInitialization with false. A second load of the same add-in returns false.
            Assert.True(integration.LoadAddIn(null, 0));
            Assert.True(info.Loaded);
            Assert.Equal(1, info.LoadBehavior);
            var addIn = info.AddIn;
            Assert.IsAssignableFrom<ApplicationEntryPoint>(addIn);
            Assert.Equal(new[] { "InitializeDataBindings", "FinishInitialization:False" }, Calls(addIn));
            Assert.False(integration.LoadAddIn(null, 0));

            // Unloading resets LoadBehavior to 0 and makes OnShutdown the last call. A second
            // unload, and a load of an index past the list, both return false.
            Assert.True(integration.UnloadAddIn(0));
            Assert.False(info.Loaded);
            Assert.Equal(0, info.LoadBehavior);
            Assert.Equal("OnShutdown", Calls(addIn).Last());
            Assert.False(integration.UnloadAddIn(0));
            Assert.False(integration.LoadAddIn(null, 1));
        }

        [Fact]
        public void LoadBehaviorLoadsAtStartAndIsSavedOnDisconnect()
        {
            // A LoadBehavior of 1 in the options file makes LoadAddIns load the add-in. After an
            // unload, Disconnect writes the new value 0 back to the same file.
            PlaceTestAddIn("<WelnoRexAddIn><LoadBehavior>1</LoadBehavior></WelnoRexAddIn>");
            integration.Connect(null, false);
            var info = Assert.Single(integration.AddInList);
            Assert.Equal(1, info.LoadBehavior);

            Assert.True(integration.LoadAddIns(null));
            Assert.True(info.Loaded);

            Assert.True(integration.UnloadAddIn(0));
            integration.Disconnect();
            var saved = File.ReadAllText(info.OptionsPath);
            Assert.Contains("<LoadBehavior>0</LoadBehavior>", saved);
        }

        [Fact]
        public void AddInWithoutObleTiaLibraryIsRefused()
        {
            var dir = Directory.CreateDirectory(Path.Combine(addIns, "Plain")).FullName;
            // Compiles an assembly that references only the core library. It is listed, but
            // loading it fails with LoadError status.
            var compilation = CSharpCompilation.Create("Plain",
                new[] { CSharpSyntaxTree.ParseText("namespace Plain { public class AddIn { } }") },
                new[] { MetadataReference.CreateFromFile(typeof(object).Assembly.Location) },
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            Assert.True(compilation.Emit(Path.Combine(dir, "Plain.dll")).Success);
            // The empty Different.dll in the Other folder does not appear in the list, as the
            // Single call below shows.
            Directory.CreateDirectory(Path.Combine(addIns, "Other"));
            File.WriteAllText(Path.Combine(addIns, "Other", "Different.dll"), "");

            integration.Connect(null, false);
            var info = Assert.Single(integration.AddInList);
            Assert.False(integration.LoadAddIn(null, 0));
            Assert.Equal(AddInStatus.LoadError, info.AddInStatus);
            Assert.True(info.IsLoadError);
            Assert.False(info.Loaded);
        }

        [Fact]
        public void ScriptsAreListedInOrderAndRunWithLoad()
        {
            // b.csx pulls in helper.cs through #load. helper.cs is not listed, and the list runs a
            // before b regardless of write order.
            WriteScript("b.csx", "#load \"helper.cs\"\nVariables[\"b\"] = Helper.Value;");
            WriteScript("helper.cs", "static class Helper { public static int Value => 42; }");
            WriteScript("a.csx", "Variables[\"a\"] = Application == null;");
            integration.Connect(null, false);

            Assert.Equal(new[] { "a", "b" }, integration.ScriptList.Select(s => s.Name));
            // Index 1 is b, which stores 42. Index 0 is a, which stores true because Connect was
            // given a null application. Index 2 is past the list.
            Assert.True(integration.Scripting.RunScript(1));
            Assert.Equal(42, Eval("Variables[\"b\"]"));
            Assert.True(integration.Scripting.RunScript(0));
            Assert.Equal(true, Eval("Variables[\"a\"]"));
            Assert.False(integration.Scripting.RunScript(2));
        }

        [Fact]
        public void EditedScriptRunsItsNewText()
        {
            WriteScript("edit.csx", "Variables[\"v\"] = 1;");
            integration.Connect(null, false);
            Assert.True(integration.Scripting.RunScript(0));
            Assert.Equal(1, Eval("Variables[\"v\"]"));

            WriteScript("edit.csx", "Variables[\"v\"] = 2000;");
            // The rewritten file may not take effect at once, so the script is rerun every 100 ms
            // for up to 20 seconds until the new value appears.
            var until = DateTime.Now.AddSeconds(20);
            while (!Equals(Eval("Variables[\"v\"]"), 2000) && DateTime.Now < until)
            {
                Thread.Sleep(100);
                Assert.True(integration.Scripting.RunScript(0));
            }
            Assert.Equal(2000, Eval("Variables[\"v\"]"));
        }

        [Fact]
        public void EventScriptsRunForTheirEventAndCancelStopsTheRest()
        {
            // Each script appends its tag to the shared "order" string, so the text shows which
            // scripts ran and in what order.
            const string append = "Variables[\"order\"] = (Variables.ContainsKey(\"order\") ? (string)Variables[\"order\"] : \"\") + ";
            WriteScript("Document.BeforeSave/1.csx", append + "\"1\";");
            WriteScript("Document.BeforeSave/2.csx", append + "\"2\"; ((DocumentBeforeSaveEventArgs)EventArgs).Cancel = true;");
            WriteScript("Document.BeforeSave/3.csx", append + "\"3\";");
            WriteScript("NewDocument/x.csx", append + "\"x\";");
            integration.Connect(null, false);

            var args = new DocumentBeforeSaveEventArgs(null);
            // The Document.BeforeSave folder serves this event and its scripts run in file-name
            // order. Script 2 sets Cancel, so script 3 never runs and the order is "12".
            Assert.True(integration.Scripting.RunEventScript("ObleTia.WelnoRex.Document.BeforeSave", null, args));
            Assert.True(args.Cancel);
            Assert.Equal("12", Eval("Variables[\"order\"]"));

            // The NewDocument folder serves the Application.NewDocument event.
            Assert.True(integration.Scripting.RunEventScript("ObleTia.WelnoRex.Application.NewDocument", null, new DocumentEventArgs(null)));
            Assert.Equal("12x", Eval("Variables[\"order\"]"));
            // An event with no scripts still returns true and changes nothing, while an unknown
            // event name returns false.
            Assert.True(integration.Scripting.RunEventScript("ObleTia.WelnoRex.Document.AfterSave", null, EventArgs.Empty));
            Assert.False(integration.Scripting.RunEventScript("ObleTia.WelnoRex.Document.NoSuchEvent", null, EventArgs.Empty));
            Assert.Equal("12x", Eval("Variables[\"order\"]"));
        }

        [Fact]
        public void ScriptWindowKeepsStateReportsErrorsAndResets()
        {
            integration.Connect(null, false);
            // A declaration returns null but stays in the window's state, so the next entry sees x
            // and yields 22.
            Assert.Null(Eval("int x = 20;"));
            Assert.Equal(22, Eval("x + 2"));

            var result = new ScriptResult();
            Assert.False(integration.Scripting.RunWindowScript("x +* ;", result));
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));

            // Reset drops the window's declarations, so x is no longer known and the error names
            // it.
            Assert.True(integration.Scripting.ResetWindowScript());
            result = new ScriptResult();
            Assert.False(integration.Scripting.RunWindowScript("x", result));
            Assert.Contains("x", result.ErrorMessage);
        }

        [Fact]
        public void IntelliSenseListsMembers()
        {
            integration.Connect(null, false);
            // The 5 is the caret position just after the dot in the 5-character text, and the
            // members of Math are listed with their kinds.
            var names = integration.Scripting.GetIntelliSenseDataListAsync("Math.", 5).ToList();
            Assert.Contains(names, d => d.Name == "Sqrt" && d.Kind == ScriptIntelliSenseData.SymbolKind.Method);
            Assert.Contains(names, d => d.Name == "PI" && d.Kind == ScriptIntelliSenseData.SymbolKind.Field);
        }
    }
}
