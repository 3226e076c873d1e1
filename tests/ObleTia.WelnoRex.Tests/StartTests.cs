/*
 * Starts the Host against a temp root that holds AddIns and Scripts folders and drives it through
 * its text commands: scripts, run, eval, load, unload and addins. The tests check that C# scripts
 * can read and change the active document, that a script in a NewDocument subfolder runs at start,
 * and that a loaded add-in sees the application. One test runs the host assembly as a separate
 * mono process. Dispose quits the host and deletes the root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using ObleTia.WelnoRex;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> The start: the host stand-in starts the managed side through part 003's hooks and drives it. </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The host is not started in the constructor, so each test can first place scripts or
        /// add-ins under this unique root and then start it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "welnorex-" + Guid.NewGuid().ToString("N"));
        readonly string addIns;
        readonly string scripts;
        readonly Host host = new Host();

        public StartTests()
        {
            addIns = Directory.CreateDirectory(Path.Combine(root, "AddIns")).FullName;
            scripts = Directory.CreateDirectory(Path.Combine(root, "Scripts")).FullName;
        }

        public void Dispose()
        {
            host.Quit();
            Directory.Delete(root, true);
        }

        [Fact]
        public void ScriptReadsAndChangesTheActiveDocument()
        {
            // The script stores the current layer and drawing names before it makes the second
            // child layer current, so the test can check both the old state and the change.
            File.WriteAllText(Path.Combine(scripts, "layers.csx"),
                "var d = Application.ActiveDocument;\n" +
                "Variables[\"before\"] = d.LayerTable.CurrentLayer.Name + \"/\" + d.CurrentDrawing.Name;\n" +
                "d.LayerTable.CurrentLayer = d.LayerTable.RootLayer.ChildLayers[1];\n");
            host.Start(new[] { addIns }, new[] { scripts });

            // The listing shows the single script at index 0, and run 0 executes it.
            Assert.Equal("0 layers", host.Execute("scripts"));
            Assert.Equal("done", host.Execute("run 0"));
            Assert.Equal("Layer1/Paper1", host.Execute("eval Variables[\"before\"]"));
            Assert.Equal("Layer2", host.Document.LayerTable.CurrentLayer.Name);
        }

        [Fact]
        public void HostStartedWithARelativeScriptFolderRunsItsScript()
        {
            File.WriteAllText(Path.Combine(scripts, "drawing.csx"), "Variables[\"drawing\"] = Application.ActiveDocument.CurrentDrawing.Name;");
            // The script folder is passed as the relative path Scripts, which resolves against the
            // working directory, the temp root.
            var start = new ProcessStartInfo("mono", $"\"{typeof(Host).Assembly.Location}\" --scripts Scripts")
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            start.EnvironmentVariables.Remove("DISPLAY");   // a script error's message box then ends the host at once
            using (var process = Process.Start(start))
            {
                // All commands are written at once, ending with quit, and closing the input lets
                // the host reach the end of its command stream.
                process.StandardInput.Write("run 0\neval Variables[\"drawing\"]\nquit\n");
                process.StandardInput.Close();
                // Output begins with run's done, followed by the eval result Paper1.
                Assert.StartsWith("done\nPaper1\n", process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void StartingTellsTheNewDocumentToEventScripts()
        {
            // Scripts in a NewDocument subfolder run when a new document is raised, and they
            // receive the event arguments, which this script casts to DocumentEventArgs.
            Directory.CreateDirectory(Path.Combine(scripts, "NewDocument"));
            File.WriteAllText(Path.Combine(scripts, "NewDocument", "new.csx"),
                "Variables[\"new\"] = ((DocumentEventArgs)EventArgs).Document.CurrentDrawing.Name;");
            host.Start(new[] { addIns }, new[] { scripts });

            Assert.Equal("Paper1", host.Execute("eval Variables[\"new\"]"));
        }

        [Fact]
        public void AddInLoadedThroughTheHookSeesTheApplication()
        {
            var dir = Directory.CreateDirectory(Path.Combine(addIns, "TestAddIn")).FullName;
            // The add-in assembly is copied from the test output into its own subfolder under
            // AddIns, which is where the host looks when it starts.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestAddIn", "TestAddIn.dll"), Path.Combine(dir, "TestAddIn.dll"));
            host.Start(new[] { addIns }, new[] { scripts });

            // Only one add-in exists, at index 0, so loading index 1 fails; unloading index 5
            // fails in the same way.
            Assert.Equal("not loaded", host.Execute("load 1"));
            Assert.Equal("loaded", host.Execute("load 0"));
            Assert.EndsWith("loaded", host.Execute("addins"));
            // The loaded entry point is connected to the same Application and Document objects
            // that the host holds.
            var addIn = (ApplicationEntryPoint)host.Integration.AddInList[0].AddIn;
            Assert.Same(host.Application, addIn.Application);
            Assert.Same(host.Document, addIn.ActiveDocument);
            Assert.Equal("unloaded", host.Execute("unload 0"));
            Assert.Equal("not unloaded", host.Execute("unload 5"));
        }

        [Fact]
        public void EntryPointForwardsAndReplaysEarlySubscriptions()
        {
            host.Start(new string[0], new string[0]);
            // The handler is attached before RemoteObject is set, which is the early subscription
            // under test.
            var entryPoint = new ApplicationEntryPoint();
            var raised = new List<Document>();
            entryPoint.NewDocument += (sender, e) => raised.Add(e.Document);

            // Setting RemoteObject and then calling Initialize connects the entry point, and only
            // after that do ActiveDocument and CommandManager resolve.
            entryPoint.RemoteObject = host.Application;
            ((IEntryPoint)entryPoint).Initialize(null);
            Assert.Same(host.Document, entryPoint.ActiveDocument);
            Assert.Same(host.Application.CommandManager, entryPoint.CommandManager);

            // OnNewDocument is non-public, so reflection raises the event; the early handler
            // receives the document exactly once.
            typeof(Application).GetMethod("OnNewDocument", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(host.Application, new object[] { new DocumentEventArgs(host.Document) });
            Assert.Equal(new[] { host.Document }, raised);
        }
    }
}
