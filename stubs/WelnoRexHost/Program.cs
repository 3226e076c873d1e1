// Stand-in for the native CAD program (the host): it creates the engine's document and, through part 003's own hook
// code, the Application and DocumentClass, connects the add-in and script integration, and then issues the commands
// that the CAD's menus would. Nothing else of the native program is here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using VallaTra;
using VstaIntegration;

namespace WelnoRexHost
{
    internal unsafe class Host
    {
        public ApplicationClass Application { get; private set; }
        public DocumentClass Document { get; private set; }
        RcLibraryHookup* hookup;

        public VstaRunTimeIntegration Integration => Module1.GetVstaIntegration((VstaIntegrationHandle*)hookup);

        /// <summary>Starts the managed side: the application with the add-ins and scripts, then the first document.</summary>
        public void Start(string[] addInPaths, string[] scriptPaths)
        {
            Application = new ApplicationClass();
            hookup = Module1.InitLibraryHookup((RcLibraryHookup*)Marshal.AllocHGlobal(sizeof(RcLibraryHookup)));
            Module1.ConnectLibraryHookup(hookup, Application, addInPaths, scriptPaths);
            CDJ2Doc* doc = Native.NewDocument();
            Document = new DocumentClass(doc);
        }

        /// <summary>Disconnects (which saves the add-ins' options) and frees the hookup.</summary>
        public void Quit()
        {
            if (hookup == null)
                return;
            NativeCad.Events.ApplicationQuit();
            Module1.DisconnectLibraryHookup(hookup);
            Module1.FreeLibraryHookup(hookup);
            Marshal.FreeHGlobal((IntPtr)hookup);
            hookup = null;
        }

        /// <summary>Carries out one menu command and returns what it shows.</summary>
        public string Execute(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            var argument = parts.Length > 1 ? parts[1] : "";
            var integration = Integration;
            switch (parts[0])
            {
                case "addins":
                    return string.Join("\n", integration.AddInList.Select((a, i) =>
                        $"{i} {a.Name} {a.Version} {(a.Loaded ? "loaded" : a.IsLoadError ? "error" : "not loaded")}"));
                case "scripts":
                    return string.Join("\n", integration.ScriptList.Select((s, i) => $"{i} {s.Name}"));
                case "load":
                    return Module1.LoadAddIn2(hookup, int.Parse(argument)) != 0 ? "loaded" : "not loaded";
                case "unload":
                    return Module1.UnloadAddIn2(hookup, int.Parse(argument)) != 0 ? "unloaded" : "not unloaded";
                case "run":
                    return Module1.RunScript(hookup, int.Parse(argument)) != 0 ? "done" : "failed";
                case "event":
                    return Module1.RunEventScript(hookup, argument, Application, EventArgsFor(argument)) != 0 ? "done" : "no such event";
                case "eval":
                    var result = new ScriptResult();
                    if (Module1.RunWindowScript(hookup, argument, result) == 0)
                        return "error: " + result.ErrorMessage;
                    return result.ReturnValue?.ToString() ?? "";
                case "reset":
                    Module1.ResetWindowScript(hookup);
                    return "";
                case "complete":
                    var words = argument.Split(new[] { ' ' }, 2);
                    var code = words.Length > 1 ? words[1] : "";
                    return string.Join(" ", Module1.GetIntelliSenseData(hookup, code, int.Parse(words[0])).Select(d => d.Name).OrderBy(n => n));
                case "command":
                    return ((CommandManagerClass)Application.CommandManager).RunMacroCommand(argument) ? "done" : "no such command";
                case "quit":
                    Application.Quit();
                    return "";
                default:
                    return "commands: addins, scripts, load N, unload N, run N, event NAME, eval CODE, reset, complete POS CODE, command NAME, quit";
            }
        }

        /// <summary>The arguments of an SDK event ("ObleTia.WelnoRex.Document.BeforeSave") for the active document.</summary>
        EventArgs EventArgsFor(string eventName)
        {
            var dot = eventName.LastIndexOf('.');
            var type = dot < 0 ? null : typeof(ObleTia.WelnoRex.Application).Assembly.GetType(eventName.Substring(0, dot));
            var argsType = type?.GetEvent(eventName.Substring(dot + 1))?.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
            var constructor = argsType?.GetConstructor(new[] { typeof(ObleTia.WelnoRex.Document) });
            return constructor != null ? (EventArgs)constructor.Invoke(new object[] { Application.ActiveDocument }) : EventArgs.Empty;
        }

        /// <summary>WelnoRexHost [--addins DIR]... [--scripts DIR]...; then one command a line on standard input.</summary>
        static int Main(string[] args)
        {
            var addInPaths = new List<string>();
            var scriptPaths = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                (args[i] == "--addins" ? addInPaths : scriptPaths).Add(Path.GetFullPath(args[i + 1]));

            var host = new Host();
            host.Start(addInPaths.ToArray(), scriptPaths.ToArray());
            string line;
            while (!Native.QuitRequested && (line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                    Console.WriteLine(host.Execute(line));
            }
            host.Quit();
            return 0;
        }
    }
}
