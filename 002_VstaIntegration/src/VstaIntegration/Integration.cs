using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using System.Runtime.InteropServices;

namespace VstaIntegration
{
	//-------------------------------------------------------

	///	<summary>
	///	The result of executing a script.
	///	</summary>
	public class ScriptResult
	{
		public ScriptResult()
		{
		}

		///	<summary>
		///	The error message of the scripting results.
		///	</summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// The value returned from script compilation or running.
		/// </summary>
		public object ReturnValue { get; set; }
	}

	//-------------------------------------------------------
	// Stores inforamation for an IntelliSense entry.

	public class ScriptIntelliSenseData : IEquatable<ScriptIntelliSenseData>
	{
		public ScriptIntelliSenseData()
		{
		}

		public string Name { get; set; }
		public string Help { get; set; }
		public SymbolKind Kind { get; set; }

		public enum SymbolKind
		{
			Unknown,
			NameSpace,
			Class,
			Method,
			Property,
			Enum,
			Field,
			Event,
			Struct,
			Delegate
		};

		public override int GetHashCode()
		{
			// Built from Name and Kind only, matching Equals, so entries differing only in Help
			// hash alike. Name must be non-null before an entry is hashed.
			return Name.GetHashCode() ^ Kind.GetHashCode();
		}

		/// <summary>
		/// Two entries are equal when Name and Kind match. Help is ignored, and a null other is
		/// never equal.
		/// </summary>
		bool IEquatable<ScriptIntelliSenseData>.Equals(ScriptIntelliSenseData other)
		{
			if (other == null)
				return false;

			return this.Name == other.Name && this.Kind == other.Kind;
		}
	}



	//-------------------------------------------------------
	// The main entry point for the VSTA integration class.

	public class VstaRunTimeIntegration
	{
		ObleTia.WelnoRex.Application application;

		#region Integration Environment

		/// <summary>
		/// The list of AddIns. An add-in is a C# shared library, i.e., a set
		/// of DLLs that contain code for the application. 
		/// </summary>
		public List<AddInInfo> AddInList { get; }

		/// <summary>
		/// A <see cref="Scripting"/> object.
		/// </summary>
		public Scripting Scripting { get; }

		/// <summary>
		/// The list of scripts.
		/// </summary>
		public List<ScriptInfo> ScriptList
		{
			get { return Scripting.ScriptList; }
		}

		/// <summary>
		/// Paths that contain add-ins.
		/// </summary>
		public List<string> AddInPaths { get; set; }

		/// <summary>
		/// Paths that contain scripts.
		/// </summary>
		public List<string> ScriptPaths { get; set; }

		#endregion

		public VstaRunTimeIntegration()
		{
			// AddInPaths and ScriptPaths are not set here and must be assigned before Connect
			// enumerates them.
			AddInList = new List<AddInInfo>();
			Scripting = new Scripting();
		}

		/// <summary>
		/// Connect the RunTime Integration environment to ObleTia CAD.
		/// It discovers potential add-ins and scripts.
		/// </summary>
		/// <param name="hostApplication">
		/// The object to return from a call to GetRemoteObject().
		/// </param>
		public void Connect(ObleTia.WelnoRex.Application hostApplication, bool safeMode)
		{
			application = hostApplication;
			// Discovered add-ins are appended to AddInList. Only Disconnect clears it.
			foreach (var path in AddInPaths)
				DiscoverAddIns(path);

			Scripting.DiscoverScripts(ScriptPaths.ToArray(), application, safeMode);
		}

		/// <summary>
		/// Disconnects from ObleTia CAD.
		/// </summary>
		public void Disconnect()
		{
			// Unload add-ins.
			foreach (var addIn in AddInList)
			{
				// Options are saved for every discovered add-in, loaded or not. The private
				// UnloadAddIn leaves LoadBehavior unchanged, so an add-in loaded at shutdown stays
				// flagged to load at the next start.
				SaveAddInOptions(addIn);
				if (addIn.Loaded)
					UnloadAddIn(addIn);
			}

			// Cleared after the loop, because changing the list inside the foreach would throw.
			AddInList.Clear();

			Scripting.EndScripts();	// Cleanup scripting objects.
		}

		/// <summary>
		/// Searches for AddIns and adds or updates to the list.
		///
		/// The method looks into subdirectories of the supplied path and looks
		/// for files of the same name as the containing folder. This is to
		/// account for multiple platforms.
		/// For example:
		///     install path
		///         Addin1
		///             Addin1.dll			// Same name as folder.
		///     
		///         Addin2
		///             Other.dll			// Different name. Ignore.
		///             
		///         X86
		///             Other.dll			// Different file name. Ignore.
		///             
		///         X64
		///             Other.dll			// Different file name. Ignore.
		///
		/// </summary>
		/// <param name="addInPath">The path to look in and find DLLs.</param>
		void DiscoverAddIns(string addInPath)
		{
			// Check if the AddIn path exists.
			if (!System.IO.Directory.Exists(addInPath))
				return;

			// Get the list of folders in the add-in path.
			var dirs = Directory.GetDirectories(addInPath, "*", System.IO.SearchOption.TopDirectoryOnly);

			// Check each of the folders for a DLL with the same name as the
			// containing folder.
			foreach (var dir in dirs)
			{
				// For "install\Addin1", dirName is "Addin1" and the candidate is
				// "install\Addin1\Addin1.dll".
				var dirName = Path.GetFileName(dir);
				var filePath = Path.Combine(dir, dirName + ".dll");

				// File with the same name as folder exists, so possible add-in.
				if (File.Exists(filePath))
				{
					// Get information on the possible add-in.
					var addInInfo = new AddInInfo()
					{
						Name = dirName,
						Location = filePath,
					};

					// The folder name is replaced by the assembly's own name. LoadAddIn later
					// turns this name into the namespace that the entry point must live in.
					addInInfo.Name = AssemblyName.GetAssemblyName(filePath).Name;
					addInInfo.Version = AssemblyName.GetAssemblyName(filePath).Version;
					addInInfo.LastWriteTime = System.IO.File.GetLastWriteTime(filePath);

					var versionInfo = FileVersionInfo.GetVersionInfo(filePath);
					addInInfo.Description = versionInfo.FileDescription;
					addInInfo.Comment = versionInfo.Comments;
					addInInfo.CompanyName = versionInfo.CompanyName;
					addInInfo.LegalCopyright = versionInfo.LegalCopyright;
					addInInfo.Location = filePath;

					// Check if there are saved options for this AddIn.
					var optionsFileName = Path.Combine(dir, dirName + ".config.xml");
					// Set even when the file is absent, so SaveAddInOptions can create it at
					// Disconnect.
					addInInfo.OptionsPath = optionsFileName;

					// Load options.
					if (File.Exists(optionsFileName))
						LoadAddInOptions(addInInfo);

					// Add to the list of possible AddIns.
					AddInList.Add(addInInfo);
				}
			}
		}

		/// <summary>
		/// Load or reload the add-in startup options saved in the
		/// options file.
		/// </summary>
		private void LoadAddInOptions(AddInInfo addIn)
		{
			if (addIn == null)
				return;

			// Check if there are saved options for this AddIn.
			string fileName = addIn.OptionsPath;
			if (!File.Exists(fileName))
				return;

			// A missing element, unreadable XML or a non-numeric value leaves LoadBehavior as it
			// was.
			try
			{
				// Read and parse the options file.
				XPathDocument doc = new XPathDocument(fileName);
				XPathNavigator nav = doc.CreateNavigator();

				// Get main node.
				XPathNavigator mainNode = nav.SelectSingleNode("WelnoRexAddIn");
				if (mainNode != null)
				{
					// Check if the control should be loaded.
					XPathNavigator loadBehaviorNode = mainNode.SelectSingleNode("LoadBehavior");
					if (loadBehaviorNode != null)
					{
						// For <LoadBehavior>1</LoadBehavior>, InnerXml is "1" and LoadBehavior
						// becomes 1.
						string value = loadBehaviorNode.InnerXml;
						addIn.LoadBehavior = Convert.ToInt32(value);
					}
				}
			}
			catch
			{
				// couldn't read the options file, so ignore
			}
		}

		/// <summary>
		/// Save the given AddIn options to a file so that can be read again
		/// when the host application restarts.
		/// </summary>
		private void SaveAddInOptions(AddInInfo addIn)
		{
			if (addIn == null)
				return;

			string filePath = addIn.OptionsPath;
			var loadBehavior = addIn.LoadBehavior;

			// The file is rewritten with only LoadBehavior, for example
			// <WelnoRexAddIn><LoadBehavior>1</LoadBehavior></WelnoRexAddIn>. A write failure is
			// ignored and leaves the previous file or none.
			try
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Encoding = Encoding.UTF8;
				settings.Indent = true;
				settings.OmitXmlDeclaration = false;
				XmlWriter writer = XmlWriter.Create(filePath, settings);

				// Start main XML tag.
				writer.WriteStartElement("WelnoRexAddIn");

				// Load behavior.
				writer.WriteStartElement("LoadBehavior");
				writer.WriteValue(loadBehavior);
				writer.WriteEndElement();

				// Main XML tag.
				writer.WriteEndElement();
				writer.Flush();
				writer.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Load add-ins that are flagged for loading on startup.
		/// </summary>
		/// <param name="appDomain">
		/// The appDomain to load the add-in into.
		/// </param>
		public bool LoadAddIns(AppDomain appDomain)
		{
			// LoadBehavior 1 means load at startup. A failed add-in is reset to 0 and is saved
			// that way, so it is not retried at the next start. The loop still goes on to the
			// others, and the result is false if any add-in failed.
			bool result = true;
			foreach (var addInInfo in AddInList)
			{
				// Only load Add-In flagged to load on startup.
				if (addInInfo.LoadBehavior == 1)
				{
					if (LoadAddIn(appDomain, addInInfo) == false)
					{
						addInInfo.LoadBehavior = 0;
						result = false;
					}
				}
			}

			return result;
		}


		/// <summary>
		/// Load an add-in. This is then embedded in the host application.
		/// </summary>
		/// <param name="appDomain">
		/// The appDomain to load the add-in into.
		/// </param>
		/// <param name="index">The index into AddInList.</param>
		public bool LoadAddIn(AppDomain appDomain, int index)
		{
			// The index overloads record the user's choice: a successful load sets LoadBehavior to
			// 1, and a successful unload sets it to 0.
			if ((index < 0) || (index >= AddInList.Count))
				return false;

			var addInInfo = AddInList[index];
			bool rtn = LoadAddIn(appDomain, addInInfo);
			if (rtn)
				addInInfo.LoadBehavior = 1;

			return rtn;
		}

		/// <summary>
		/// Load an add-in. This is then embedded in the host application.
		/// </summary>
		/// <param name="appDomain">
		/// The appDomain to load the add-in into.
		/// </param>
		private bool LoadAddIn(AppDomain appDomain, AddInInfo addInInfo)
		{
			if (addInInfo == null)
				return false;

			// Don't reload something already loaded.
			if (addInInfo.Loaded)
				return false;

			var addInPath = addInInfo.Location;

			var assembly = LoadAssembly(addInPath);

			if (assembly == null)
				return false;

			// Check for proper versions of the ObleTia library.
			AddInStatus status = CheckReferencedAssembly(assembly);

			// Replace spaces with underscore.
			string namespaceString = addInInfo.Name;
			// "My AddIn" becomes "My_AddIn". The entry type's namespace must equal this string
			// exactly.
			namespaceString = namespaceString.Replace(' ', '_');


			// Only assemblies that reference the v7 or v8 library are instantiated. Any other
			// status is recorded on the entry, and the method returns false.
			if (status == AddInStatus.NoRuntime)
			{
				var entryPoint = LoadAddIn_NoRuntime(assembly, namespaceString);

				if (entryPoint != null)
				{
					addInInfo.AddIn = entryPoint;
					addInInfo.AddInStatus = AddInStatus.NoRuntime;
					return true;
				}
				else
				{
					addInInfo.AddInStatus = AddInStatus.LoadError;
				}
			}
			else
			{
				addInInfo.AddInStatus = status;
			}

			return false; // error result
		}


		/// <summary>
		/// Load and create instance of an add-in that is not using NetRuntime library.
		/// </summary>
		private IEntryPoint LoadAddIn_NoRuntime(System.Reflection.Assembly assem, string namespaceString)
		{
			// Find the entry point.
			try
			{
				foreach (Type type in assem.GetTypes())
				{
					// The first type in GetTypes order that is public, concrete, derived from
					// ApplicationEntryPoint and in the expected namespace is used.
					if (type != null && type.IsClass && type.IsPublic && !type.IsAbstract
						&& (type.Namespace == namespaceString)
						&& type.IsSubclassOf(typeof(ApplicationEntryPoint)))
					{
						ApplicationEntryPoint newInstance = (ApplicationEntryPoint)Activator.CreateInstance(type);
						// RemoteObject is assigned before the initialization calls so the entry
						// point can reach the host in them. The three calls run in the order
						// IEntryPoint declares, and Initialize receives a null service provider.
						newInstance.RemoteObject = application;

						IEntryPoint entryPoint = newInstance;
						entryPoint.Initialize(null);
						entryPoint.InitializeDataBindings();
						entryPoint.FinishInitialization();

						return newInstance;
					}
				}
			}
			catch
			{
				// ignored
			}
			// An exception from GetTypes, the constructor or any initialization step also ends
			// here. LoadAddIn then marks the entry LoadError.
			return null;
		}



		/// <summary>
		/// Load the DLL.
		/// </summary>
		/// <param name="addInPath">The path and file name of the DLL.</param>
		private System.Reflection.Assembly LoadAssembly(string addInPath)
		{
			try
			{
				byte[] fileBytes = null;
				byte[] pdbFileBytes = null;
				// The DLL and its PDB are read into memory and loaded from bytes, so the loaded
				// assembly does not keep the files open.
				using (FileStream fs = new FileStream(addInPath, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					// Pre-allocate space for array.
					fileBytes = new byte[fs.Length];
					fs.Read(fileBytes, 0, (int)fs.Length);
				}

				bool hasPdbFile = false;

				// The buffer holds 260 characters, and its capacity is passed as the size. A
				// nonzero return means a PDB path was written.
				StringBuilder pdbFilePath = new StringBuilder(260);
				if (GetDebugPdbFilePath(addInPath, pdbFilePath, (uint)pdbFilePath.Capacity) != 0)
				{
					string pdbFileString = pdbFilePath.ToString();
					if (!string.IsNullOrEmpty(pdbFileString)
						&& System.IO.File.Exists(pdbFileString))
					{
						using (FileStream fs = new FileStream(pdbFileString, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							// Pre-allocate space for array.
							pdbFileBytes = new byte[fs.Length];
							fs.Read(pdbFileBytes, 0, (int)fs.Length);
							hasPdbFile = true;
						}
					}
				}

				System.Reflection.Assembly assembly;

				// Symbols are passed only when a PDB path was returned and that file exists and
				// was read.
				if (!hasPdbFile)
				{
					assembly = System.Reflection.Assembly.Load(fileBytes);
				}
				else
				{
					assembly = System.Reflection.Assembly.Load(fileBytes, pdbFileBytes);
				}

				return assembly;
			}
			catch
			{
				// Any I/O or load failure returns null, which LoadAddIn reports as false.
				return null;
			}
		}


		/// <summary>
		/// Check if the assembly has the expected ObleTia CAD library.
		/// </summary>
		private AddInStatus CheckReferencedAssembly(System.Reflection.Assembly assem)
		{
			// LoadError is the result when no known library is referenced or the references cannot
			// be read. Otherwise the first known reference in list order decides.
			AddInStatus status = AddInStatus.LoadError;

			try
			{
				foreach (AssemblyName referenceName in assem.GetReferencedAssemblies())
				{
					string name = referenceName.Name;
					// The v8 and v7 libraries are both treated as current.
					if (name == "ObleTia.WelnoRex.Library.v8")
					{
						status = AddInStatus.NoRuntime;
						break;
					}

					if (name == "ObleTia.WelnoRex.Library.v7")
					{
						status = AddInStatus.NoRuntime;
						break;
					}

					if (name == "ObleTia.WelnoRex.Library.v5")
					{
						status = AddInStatus.OldVersionNoRuntimeV2;
						break;
					}

					if (name == "ObleTia.WelnoRex.LibraryProxy.v5")
					{
						status = AddInStatus.OldVersionProxyV2;
						break;
					}


					if (name == "ObleTia.WelnoRex.LibraryProxy")
					{
						status = AddInStatus.OldVersionProxyV1;
						break;
					}
				}
			}
			catch
			{
				return status;
			}

			return status;
		}

		// Allow references to native libraries.
		[DllImport("RcCore.dll", EntryPoint = "GetDebugPdbFilePath", CharSet = CharSet.Auto)]
		private static extern int GetDebugPdbFilePath(string filePath,
							 StringBuilder pdbFilePath, uint bufferSize);

		/// <summary>
		/// Unload add-in.
		/// </summary>
		/// <param name="index">The index into AddInList.</param>
		public bool UnloadAddIn(int index)
		{
			if ((index < 0) || (index >= AddInList.Count))
				return false;

			var addInInfo = AddInList[index];
			var rtn = UnloadAddIn(addInInfo);
			if (rtn)
				addInInfo.LoadBehavior = 0;

			return rtn;
		}

		/// <summary>
		/// Unload add-in.
		/// </summary>
		bool UnloadAddIn(AddInInfo addInInfo)
		{
			if (addInInfo == null)
				return false;

			if (!addInInfo.Loaded)
				return false;

			var addIn = addInInfo.AddIn;
			if (addIn == null)
				return false;

			// OnShutdown is called only for NoRuntime entries, and any exception from it is
			// ignored. The entry is cleared and reported as unloaded either way.
			try
			{
				// Don't do anything to errored add-ins.
				if (addInInfo.AddInStatus == AddInStatus.NoRuntime)
				{
					// Shutdown.
					addIn.OnShutdown();
				}
			}
			catch
			{
				// Do nothing.
			}

			addInInfo.AddIn = null;
			addInInfo.AddInStatus = AddInStatus.NotLoaded;
			return true;
		}
	}

	/// <summary>
	/// Types of referenced ObleTia CAD  library.
	/// </summary>
	public enum AddInStatus
	{
		/// <summary>
		/// Our latest library. No integration library needed.
		/// </summary>
		NoRuntime,

		/// <summary>
		/// The old RunTimeV2 library. Not in use. Uses older library.
		/// </summary>
		OldVersionNoRuntimeV2,

		/// <summary>
		/// The ProxyV2 release. Not in use. Uses newer library.
		/// </summary>
		OldVersionProxyV2,

		/// <summary>
		/// The ProxyV1 release. Not in use. Uses newer library.
		/// </summary>
		OldVersionProxyV1,

		/// <summary>
		/// There was an error loading the add-in.
		/// </summary>
		LoadError,

		/// <summary>
		/// The add-in is not loaded.
		/// </summary>
		NotLoaded,
	}
}
