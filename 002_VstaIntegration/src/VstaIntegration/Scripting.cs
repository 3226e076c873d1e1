/*
 * Finds .csx files under the given folders, compiles them with Roslyn scripting against the host
 * application's types, and runs them by index, on named host events, or as chained snippets from
 * an interactive window. DiscoverScripts with the path array must come first: it stores the
 * application, builds the event table, fills the script lists and starts file watchers. The
 * watchers drop cached compiled scripts when their files change. The static compileLock serializes
 * every compile and run, including a one-shot background warm-up. IntelliSense compiles pending
 * window text on top of the chained state to list completion symbols.
 */
using Microsoft.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Options;
using Microsoft.CodeAnalysis.Recommendations;
using Microsoft.CodeAnalysis.Scripting;
using Microsoft.CodeAnalysis.Scripting.Hosting;
using System.Windows.Forms;

namespace VstaIntegration
{
    using ObleTia.WelnoRex;

    /// <summary>
    /// Holds all script state for one application. The public Run methods and
    /// GetIntelliSenseDataListAsync depend on the folders and application recorded by
    /// DiscoverScripts.
    /// </summary>
    public class Scripting
    {
        /// <summary>
        /// Stays null until DiscoverScripts stores it. Every ScriptParameterInfo built later
        /// receives this value.
        /// </summary>
        private Application application = null;
        public List<ScriptInfo> ScriptList
        {
            get { return scriptList; }
        }
        /// <summary>
        /// Top-level scripts from all folders, kept sorted by name so that RunScript(int) indexes
        /// them in name order.
        /// </summary>
        private List<ScriptInfo> scriptList = new List<ScriptInfo>();
        /// <summary>
        /// Every folder passed to DiscoverScripts. The window and IntelliSense compilers use them
        /// as #load search paths.
        /// </summary>
        private List<string> scriptPaths = new List<string>();
        /// <summary>
        /// Keys are full event names of the form namespace.type.event. A null value marks a known
        /// event with no scripts, and a missing key marks an event the table does not know.
        /// </summary>
        private Dictionary<string, List<ScriptInfo>> eventScriptDictionary = new Dictionary<string, List<ScriptInfo>>();

        /// <summary>
        /// This same dictionary instance goes to each ScriptParameterInfo built for script, event,
        /// window and IntelliSense runs, but not to the preload.
        /// </summary>
        private Dictionary<string, object> variables = new Dictionary<string, object>();
        /// <summary>
        /// The accumulated result of window snippets. Null means the next snippet starts a fresh
        /// chain.
        /// </summary>
        private ScriptState scriptWndState = null;
        /// <summary>
        /// Each window snippet that ran without an exception is appended here.
        /// </summary>
        private StringBuilder windowScriptCode = new StringBuilder();
        /// <summary>
        /// Built lazily by GetScriptOptions and then reused for every compile.
        /// </summary>
        private ScriptOptions scriptOptions = null;
        private AdhocWorkspace workspace = new AdhocWorkspace();
        /// <summary>
        /// Holds every watcher started, so that EndScripts can switch them all off.
        /// </summary>
        private List<FileSystemWatcher> scriptFileWatcherList = new List<FileSystemWatcher>();
        /// <summary>
        /// Gates watcher_Changed. It becomes true only after a discovery outside safe mode, and
        /// EndScripts sets it back to false.
        /// </summary>
        private bool initScripting = false;
        // Mono 6.8 (Debian) races when two threads open the same assembly image, so scripts compile one at a time
        private static readonly object compileLock = new object();

        public Scripting()
        {

        }
        /// <summary>
        /// In safe mode only the application and paths are stored. No event table, script lists or
        /// watchers are built, so RunEventScript returns false for every event. Outside safe mode
        /// the table must be built before DiscoverEventScripts, because that method matches folders
        /// against keys that already exist.
        /// </summary>
        public void DiscoverScripts(string[] scriptPaths, ObleTia.WelnoRex.Application application, bool safeMode)
        {
            this.application = application;
            this.scriptPaths.AddRange(scriptPaths);

            if (!safeMode)
            {
                InitEventScriptTable();
                foreach (var scriptPath in scriptPaths)
                {
                    DiscoverScripts(scriptPath);
                    DiscoverEventScripts(scriptPath);
                }
                // The warm-up runs only if at least one top-level script was found or at least one
                // event received a script list.
                if (scriptList.Count > 0 || eventScriptDictionary.Values.Any(value => value != null))
                {
                    // The single-argument Timer constructor passes the timer itself as the
                    // callback state, so the callback can dispose its own timer. It then runs the
                    // preload on a pool thread while holding compileLock, and any script run that
                    // starts in the meantime waits for it.
                    var scriptTimer = new System.Threading.Timer((obj) =>
                    {
                        ((System.Threading.Timer)obj).Dispose();
                        lock (compileLock)
                            PreLoadScript(application).Wait();
                    });
                    // Fires once after 10 ms. A period of 0 turns off repeats.
                    scriptTimer.Change(10, 0);
                }
                initScripting = true;
            }
        }

        /// <summary>
        /// Adds each .csx file found directly in the folder, with subfolders excluded, naming it
        /// after the file without its extension. The whole list is then re-sorted, so indices
        /// follow name order across folders: b.csx in one folder and a.csx in another put a at
        /// index 0. A missing folder adds nothing and starts no watcher.
        /// </summary>
        public void DiscoverScripts(string scriptPath)
        {
            if (!Directory.Exists(scriptPath))
            {
                return;
            }
            var scriptFiles = Directory.GetFiles(scriptPath, "*.csx", SearchOption.TopDirectoryOnly);
            scriptList.AddRange(
                scriptFiles
                .Select(scriptFile => new ScriptInfo() { Location = scriptFile, Name = Path.GetFileNameWithoutExtension(scriptFile) })
                );
            scriptList.Sort((a, b) => a.Name.CompareTo(b.Name));

            StartScriptFileWatch(scriptPath);
        }

        /// <summary>
        /// Each subfolder names an event, and its .csx files become that event's scripts, run in
        /// name order. A missing folder is skipped and no watcher is started.
        /// </summary>
        public void DiscoverEventScripts(string scriptPath)
        {
            if (!Directory.Exists(scriptPath))
            {
                return;
            }
            var nameSpaceList = typeof(Application).Assembly.GetTypes().Select(type => type.Namespace).Distinct();
            var eventScriptFolders = Directory.GetDirectories(scriptPath, "*.*", SearchOption.TopDirectoryOnly);
            foreach (var folder in eventScriptFolders)
            {
                var eventName = Path.GetFileName(folder);
                List<ScriptInfo> eventList;
                // A folder name with no dot is taken as an event of Application and prefixed with
                // that type's full name. If the result is not a key in the table, the folder is
                // skipped.
                if (eventName.IndexOf(".") == -1)
                {
                    eventName = typeof(Application).FullName + "." + eventName;
                    if (!eventScriptDictionary.TryGetValue(eventName, out eventList))
                    {
                        continue;
                    }
                }
                else
                {
                    // A dotted name such as Type.Event is tried as it stands first, then with each
                    // host namespace as a prefix until a key matches. If nothing matches,
                    // eventList stays null and the folder name itself becomes a new key below.
                    if (!eventScriptDictionary.TryGetValue(eventName, out eventList))
                    {
                        foreach (var nameSpaceName in nameSpaceList)
                        {
                            var newEventName = nameSpaceName + "." + eventName;
                            if (eventScriptDictionary.TryGetValue(newEventName, out eventList))
                            {
                                eventName = newEventName;
                                break;
                            }
                        }
                    }
                }
                var fileList = Directory.GetFiles(folder, "*.csx", SearchOption.TopDirectoryOnly);
                // A folder without .csx files adds nothing, so its event keeps a null value or
                // stays absent.
                if (fileList.Length == 0)
                {
                    continue;
                }
                // Reached with null both for a known event that had no scripts yet and for an
                // unmatched dotted name.
                if (eventList == null)
                {
                    eventList = new List<ScriptInfo>();
                    eventScriptDictionary[eventName] = eventList;
                }
                eventList.AddRange(
                    fileList
                    .Select(scriptFile => new ScriptInfo() { Location = scriptFile, Name = Path.GetFileNameWithoutExtension(scriptFile) })
                    );
                eventList.Sort((a, b) => a.Name.CompareTo(b.Name));
            }
            StartScriptFileWatch(scriptPath);
        }

        /// <summary>
        /// イベントスクリプトのテーブルを作成する
        /// </summary>
        public void InitEventScriptTable()
        {
            eventScriptDictionary.Clear();
            var exportedTypeList = typeof(Application).Assembly.GetExportedTypes().Where(exportedType => exportedType.IsClass && !exportedType.IsSubclassOf(typeof(EventArgs)) && exportedType != typeof(ApplicationEntryPoint) && exportedType.BaseType != typeof(MulticastDelegate));
            foreach (var exportedType in exportedTypeList)
            {
                foreach (var eventInfo in exportedType.GetEvents())
                {
                    var eventName = exportedType.FullName + "." + eventInfo.Name;
                    if (!eventScriptDictionary.ContainsKey(eventName))
                    {
                        eventScriptDictionary.Add(eventName, null);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing initScripting first makes watcher events that arrive during cleanup return at
        /// once. After this call RunEventScript returns false for every event. The window state,
        /// the shared variables and the stored paths are kept.
        /// </summary>
        public void EndScripts()
        {
            initScripting = false;
            foreach (var watcher in scriptFileWatcherList)
            {
                watcher.EnableRaisingEvents = false;
            }
            scriptFileWatcherList.Clear();
            scriptList.Clear();
            eventScriptDictionary.Clear();
        }

        /// <summary>
        /// Compiles and runs a one-line script that reads Application from the globals, without the
        /// shared variables. Any failure is swallowed, and null is then returned.
        /// </summary>
        private async System.Threading.Tasks.Task<ScriptState<object>> PreLoadScript(Application application)
        {
            string preLoadScripCode = $@"
				Application app = Application;
				";
            var scriptParamInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application);
            ScriptState<object> state = null;
            try
            {
                state = await CSharpScript.RunAsync(preLoadScripCode, this.GetScriptOptions(), scriptParamInfo, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
            }
            catch
            {
            }
            return state;
        }

        /// <summary>
        /// Watches .csx files in subfolders as well, so event scripts are covered. Only size and
        /// last-write changes are reported. Files created later are not added to any list.
        /// </summary>
        public void StartScriptFileWatch(string scriptPath)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = scriptPath;
            watcher.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite;
            watcher.Filter = "*.csx";
            watcher.IncludeSubdirectories = true;
            watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            watcher.EnableRaisingEvents = true;

            scriptFileWatcherList.Add(watcher);
        }

        /// <summary>
        /// Clears the cached compiled script of the changed file, matched by exact full path, so
        /// that the next run recompiles it from disk. Top-level scripts are checked before event
        /// scripts. The lock on the ScriptInfo makes the clear wait until a running script
        /// finishes, because RunScript holds the same lock.
        /// </summary>
        private void watcher_Changed(Object source, FileSystemEventArgs e)
        {
            if (!initScripting)
            {
                return;
            }
            if (e.ChangeType == WatcherChangeTypes.Changed || e.ChangeType == WatcherChangeTypes.Deleted)
            {
                ScriptInfo scriptInfo = scriptList.FirstOrDefault(info => info.Location == e.FullPath);
                if (scriptInfo != null)
                {
                    lock (scriptInfo)
                    {
                        scriptInfo.Script = null;
                    }
                    return;
                }
                foreach (var scriptList in eventScriptDictionary.Values.Where(lists => lists != null))
                {
                    scriptInfo = scriptList.FirstOrDefault(info => info.Location == e.FullPath);
                    if (scriptInfo != null)
                    {
                        lock (scriptInfo)
                        {
                            scriptInfo.Script = null;
                        }
                        return;
                    }
                }
            }
        }

        public bool RunScript(int index)
        {
            // An index outside 0 to Count-1, including any index when the list is empty, returns
            // false without a message.
            if (index < 0 || index >= scriptList.Count)  // スクリプトファイル無い
            {
                return false;
            }
            var scriptInfo = scriptList[index];
            try
            {
                var scriptParamInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, variables);
                return RunScript(scriptInfo, scriptParamInfo);
            }
            catch (Exception exp)
            {
                // Compile and run errors are shown together with the script's path, and the method
                // returns false instead of throwing.
                MessageBox.Show(exp.Message + "\n\n" + scriptInfo.Location);
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the event name is not a key in the table, either because it is
        /// unknown or because EndScripts has run. It returns true otherwise, even when no scripts
        /// exist or a script fails.
        /// </summary>
        public bool RunEventScript(string eventName, object sender, EventArgs e)
        {
            List<ScriptInfo> scriptList = null;
            if (!eventScriptDictionary.TryGetValue(eventName, out scriptList))
            {
                return false;
            }
            if (scriptList == null)
            {
                return true;
            }
            foreach (var scriptInfo in scriptList)
            {
                try
                {
                    // Each script gets fresh globals carrying the sender and the event args, while
                    // the variables dictionary is shared.
                    var scriptParamInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, variables, sender, e);
                    RunScript(scriptInfo, scriptParamInfo);
                    // After each script the args are checked for a public bool property named
                    // Cancel. If script a of a and b sets it to true, b does not run.
                    if (e != null)
                    {
                        var p = e.GetType().GetProperty("Cancel");
                        if (p != null && p.PropertyType == typeof(bool) && (bool)p.GetValue(e))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A failing script shows its error and path, and the loop continues with the
                    // next script.
                    MessageBox.Show(exp.Message + "\n\n" + scriptInfo.Location);
                }
            }
            return true;
        }

        private bool RunScript(ScriptInfo scriptInfo, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo)
        {
            // Locks are always taken in the same order, compileLock then the ScriptInfo. The
            // watcher takes only the ScriptInfo lock, so a cache clear waits for the run to
            // finish.
            lock (compileLock)
            lock (scriptInfo)
            {
                string scriptPath = scriptInfo.Location;
                try
                {
                    // A deleted file also loses its cached script, so a recreated file is compiled
                    // again.
                    if (!File.Exists(scriptPath))
                    {
                        scriptInfo.Script = null;
                        return false;
                    }
                    if (scriptInfo.Script != null)
                    {
                        return RunScript(scriptInfo.Script, paramInfo);
                    }
                    Script script;
                    // The compiled script is cached only after it has compiled and run without
                    // throwing. A failure leaves the cache empty, so the next call retries from
                    // disk.
                    if (RunScriptFile(scriptPath, paramInfo, out script))
                    {
                        scriptInfo.Script = script;
                        return true;
                    }
                    return false;
                }
                catch
                {
                    throw;
                }
            }
        }

        private bool RunScriptFile(string scriptPath, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo, out Script script)
        {
            script = null;
            string scriptCodes = "";
            try
            {
                if (!File.Exists(scriptPath))
                {
                    return false;
                }
                scriptCodes = File.ReadAllText(scriptPath);
                // A blank file returns false before compiling, so nothing is cached and the file
                // is read again on the next call.
                if (string.IsNullOrWhiteSpace(scriptCodes))
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }

            try
            {
                // #load paths in the script resolve relative to the script's own folder.
                var sourceResolver = ScriptSourceResolver.Default.WithBaseDirectory(Path.GetDirectoryName(scriptPath));
                var scriptingOption = GetScriptOptions().WithSourceResolver(sourceResolver);
                var newScript = CSharpScript.Create(scriptCodes, scriptingOption, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                // Compilation happens during this run, so compile errors surface here and leave
                // script null.
                RunScript(newScript, paramInfo);
                script = newScript;
                return true;
            }
            catch
            {
                throw;
            }
        }

        private bool RunScript(Script script, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo)
        {
            try
            {
                // Blocks until the script completes, so an error comes out of Wait wrapped in an
                // AggregateException.
                script.RunAsync(paramInfo).Wait();
            }
            catch
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// The first snippet starts a chain with fresh globals, and later snippets continue it.
        /// After "var x = 2;" the snippet "x * 3" returns 6. ReturnValue is written only when it is
        /// non-null. On any exception the message is stored, false is returned and the previous
        /// state is kept, because the assignment happens after Wait.
        /// </summary>
        public bool RunWindowScript(string scriptCode, ScriptResult result)
        {
            var scriptParamInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, variables);
            lock (compileLock)
            try
            {
                // #load in window snippets searches every discovered script folder.
                var sourceResolver = ScriptSourceResolver.Default.WithSearchPaths(scriptPaths);
                var option = GetScriptOptions().WithSourceResolver(sourceResolver);
                if (scriptWndState == null)
                {
                    var task = CSharpScript.RunAsync(scriptCode, option, scriptParamInfo, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                    task.Wait();
                    scriptWndState = task.Result;
                    windowScriptCode.AppendLine(scriptCode);
                    if (task.Result.ReturnValue != null)
                    {
                        result.ReturnValue = task.Result.ReturnValue;
                    }
                }
                else
                {
                    var task = scriptWndState.ContinueWithAsync(scriptCode, option);
                    task.Wait();
                    scriptWndState = task.Result;
                    windowScriptCode.AppendLine(scriptCode);
                    if (task.Result.ReturnValue != null)
                    {
                        result.ReturnValue = task.Result.ReturnValue;
                    }
                }
            }
            catch (CompilationErrorException e)
            {
                result.ErrorMessage = e.Message;
                return false;
            }
            catch (Exception e)
            {
                result.ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the chained state is dropped. The shared variables and the accumulated code text
        /// remain.
        /// </summary>
        public bool ResetWindowScript()
        {
            if (scriptWndState != null)
            {
                scriptWndState = null;
            }
            return true;
        }

        /// <summary>
        /// Built on the first call and reused afterwards. The imports let scripts name these
        /// namespaces' types without using directives. The references are the core library and the
        /// host assembly, plus System.Core and Microsoft.CSharp by name.
        /// </summary>
        private ScriptOptions GetScriptOptions()
        {
            if (scriptOptions == null)
            {

                string[] namespaces = {
                "System",
                "System.IO",
                "System.Collections.Generic",
                "System.Diagnostics",
                "System.Linq",
                "System.Linq.Expressions",
                "System.Text",
                "ObleTia.WelnoRex",
                "ObleTia.WelnoRex.Command",
                "ObleTia.WelnoRex.Geometry",
                "ObleTia.WelnoRex.UI"
            };
                Assembly[] references = {
                typeof(object).Assembly,
                typeof(Application).Assembly
            };
                string[] assembies = {
                "System.Core",
                "Microsoft.CSharp"
            };
                scriptOptions = ScriptOptions.Default
                    .WithImports(namespaces)
                    .WithReferences(references)
                    .AddReferences(assembies);
            }

            return scriptOptions;
        }

        /// <summary>
        /// Compiles the snippet without running it. When a window state exists, the snippet is
        /// chained onto it so that earlier window declarations are in scope. Otherwise it is
        /// compiled alone against the globals type. Position is an offset into scriptCode. Any
        /// exception yields an empty sequence.
        /// </summary>
        public IEnumerable<ScriptIntelliSenseData> GetIntelliSenseDataListAsync(string scriptCode, int position)
        {
            try
            {
                var sourceResolver = ScriptSourceResolver.Default.WithSearchPaths(scriptPaths);
                ScriptOptions option = GetScriptOptions().WithSourceResolver(sourceResolver);
                Script baseScript;
                if (scriptWndState != null)
                {
                    baseScript = (scriptWndState.Script);
                    baseScript = baseScript.ContinueWith(scriptCode, option);
                }
                else
                {
                    var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, variables);
                    baseScript = CSharpScript.Create<object>(scriptCode, option, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                }

                var compilation = baseScript.GetCompilation();
                // Only the snippet's own syntax tree is used, so position must point into this
                // code.
                var tree = compilation.SyntaxTrees.First();
                var semanticModel = compilation.GetSemanticModel(tree);
                if (semanticModel == null || this.workspace == null)
                {
                    return Enumerable.Empty<ScriptIntelliSenseData>();
                }

                var newScriptCode = new StringBuilder(windowScriptCode.ToString());
                newScriptCode.AppendLine(scriptCode);
                var newScriptStr = newScriptCode.ToString();

                if (this.workspace.CurrentSolution == null)
                {
                    var projInfo = ProjectInfo.Create(
                        id: ProjectId.CreateNewId(),
                        version: VersionStamp.Create(),
                        name: "WelnoRexScript",
                        assemblyName: "WelnoRexScript",
                        language: "C#");
                    var proj = this.workspace.AddProject(projInfo);
                    var srcText = Microsoft.CodeAnalysis.Text.SourceText.From(String.Empty);
                    this.workspace.AddDocument(proj.Id, "script.csx", srcText);
                }

                // The Recommender uses the semantic model to list the symbols that are valid at
                // the position, and Wait blocks until the list is ready.
                var symbolTask = Recommender.GetRecommendedSymbolsAtPositionAsync(semanticModel, position, workspace);
                symbolTask.Wait();
                List<ScriptIntelliSenseData> list = new List<ScriptIntelliSenseData>();
                var symbolList = symbolTask.Result;
                foreach (var symbol in symbolTask.Result)
                {
                    // Interfaces, locals, parameters and any other kind not mapped below stay
                    // Unknown.
                    ScriptIntelliSenseData.SymbolKind symbolKind = ScriptIntelliSenseData.SymbolKind.Unknown;
                    if (symbol.Kind == SymbolKind.Namespace)
                    {
                        symbolKind = ScriptIntelliSenseData.SymbolKind.NameSpace;
                    }
                    else if (symbol.Kind == SymbolKind.Method)
                    {
                        symbolKind = ScriptIntelliSenseData.SymbolKind.Method;
                    }
                    else if (symbol.Kind == SymbolKind.Property)
                    {
                        symbolKind = ScriptIntelliSenseData.SymbolKind.Property;
                    }
                    else if (symbol.Kind == SymbolKind.Event)
                    {
                        symbolKind = ScriptIntelliSenseData.SymbolKind.Event;
                    }
                    else if (symbol.Kind == SymbolKind.Field)
                    {
                        symbolKind = ScriptIntelliSenseData.SymbolKind.Field;
                    }
                    else if (symbol.Kind == SymbolKind.NamedType)
                    {
                        var namedType = symbol as INamedTypeSymbol;
                        if (namedType != null)
                        {
                            if (namedType.TypeKind == TypeKind.Class)
                            {
                                symbolKind = ScriptIntelliSenseData.SymbolKind.Class;
                            }
                            else if (namedType.TypeKind == TypeKind.Enum)
                            {
                                symbolKind = ScriptIntelliSenseData.SymbolKind.Enum;
                            }
                            else if (namedType.TypeKind == TypeKind.Struct)
                            {
                                symbolKind = ScriptIntelliSenseData.SymbolKind.Struct;
                            }
                            else if (namedType.TypeKind == TypeKind.Delegate)
                            {
                                symbolKind = ScriptIntelliSenseData.SymbolKind.Delegate;
                            }
                        }
                    }
                    ScriptIntelliSenseData data = new ScriptIntelliSenseData()
                    {
                        Name = symbol.Name,
                        Help = symbol.ToMinimalDisplayString(semanticModel, position),
                        Kind = symbolKind
                    };
                    list.Add(data);
                }
                // Equal entries are dropped by Distinct, which compares them using
                // ScriptIntelliSenseData's own equality.
                return list.Distinct();
            }
            catch (Exception)
            {
                return Enumerable.Empty<ScriptIntelliSenseData>();
            }
        }
    }
}
