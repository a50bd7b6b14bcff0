using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.iLogic.Common;

namespace Autodesk.iLogic.Exec
{
	/// <summary>Manages the AppDomain where iLogic compiled DLLs (rules) are dynamically loaded, and resolves
	/// the assemblies they reference.</summary>
	public class OurDomainManager
	{
		/// <summary>We hold onto our AppDomain, so we can later release it.</summary>
		private AppDomain? m_otherDomain;

		/// <summary>This name is to tell ourselves what the AppDomain object is to do (so we can make sure we never execute an AppDom incorrectly).</summary>
		private readonly string m_domainName;

		/// <summary>
		/// These names are keys for AppDomain.SetData and GetData, so they must match everywhere
		/// they are read.
		/// </summary>
		public const string DllCountPropertyName = "iLogicDllCount";
		public const string ADllIsRecentPropertyName = "ADllIsRecent";
		public const string AddinPathPropertyName = "iLogicAddinPath";

		/// <summary>When true, only assemblies from safe locations are loaded.</summary>
		internal static bool SafeLoadAssemblyMode
		{
			get;
			set;
		}

		public OurDomainManager(string domainName)
		{
			this.m_domainName = domainName;
		}

		/// <summary>Returns the AppDomain which we use to dynamically load iLogic compiled dlls.</summary>
		public AppDomain? OtherDomain
		{
			get
			{
				return this.m_otherDomain;
			}
		}

		/// <summary>Creates or returns the AppDomain where we dynamically load iLogic compiled dlls.</summary>
		public AppDomain GetOrCreateOtherDomain(string? addinPath)
		{
			if (this.m_otherDomain != null)
			{
				return this.m_otherDomain;
			}

			// The current domain is used rather than a new one, so it is the same domain the host
			// itself runs in.
			this.m_otherDomain = AppDomain.CurrentDomain;

			this.SetAddinPath(addinPath);

			// The handler is attached only once, on the first call, because later calls return
			// early above.
			this.m_otherDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
			return this.m_otherDomain;
		}

		public void SetAddinPath(string? addinPath)
		{
			if (this.m_otherDomain == null)
				return;
			// An empty path leaves any path that was stored before unchanged.
			if (!string.IsNullOrEmpty(addinPath))
				this.m_otherDomain.SetData(AddinPathPropertyName, addinPath);
		}

		#region Existing Dll References

		/// <summary>This is a way to keep track of the currently-referenced iLogic-compiled dll references, so that
		/// each dll that has the prospect of being dynamically loaded can be resolved.</summary>
		static Dictionary<string, string>? DllRefs;

		/// <summary>Ask our addin to keep track of a new dll reference file that has been created.</summary>
		/// <param name="dllRef"></param>
		internal static void AddDllRef(string dllRef)
		{
			if (DllRefs == null)
				DllRefs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			
			// Entries are keyed by file name without regard to case, so a later reference with the
			// same file name replaces the earlier one.
			string shorter = Path.GetFileName(dllRef);

			// keep track of all of the individual dlls so we can later resolve potential conflicts
			DllRefs[shorter] = dllRef;
		}
		#endregion

		/// <summary>Stops resolving assemblies for our AppDomain (if it's been created), and releases it.</summary>
		public void UnloadOtherDomain()
		{
			if (this.m_otherDomain != null)
			{
				// The handler is removed before the reference is dropped, so a later
				// GetOrCreateOtherDomain adds it only once.
				this.m_otherDomain.AssemblyResolve -= OnAssemblyResolve;
				this.m_otherDomain = null;
			}
		}

		#region AppDomain Data Retrieval helper functions
		internal static T GetData<T>(AppDomain appDomain, string name)
		{
			object? vdobj = appDomain.GetData(name);
			if (vdobj != null)
			{
				// The cast throws if the stored value has a different type; a missing value gives
				// default(T).
				return (T) vdobj;
			}
			return default(T);
		}
		#endregion

		#region Garbage Collection helper functions
		/// <summary>Returns false: the AppDomain is not removed.</summary>
		public bool UnloadOtherDomainIfLarge(int maxAssemCount)
		{
			return false;
		}
		#endregion

		/// <summary>Used when our main AppDomain cannot find the iLogic-compiled dll's we have created.
		/// This event is fired every time we fail to resolve a DLL, so it needs to cleanly handle the
		/// first few mismatches.</summary>
		private static Assembly? OnAssemblyResolve(object? sender, ResolveEventArgs args)
		{
			Assembly? assem = null;
			AppDomain curDomain = AppDomain.CurrentDomain;
			AssemblyName aName = new AssemblyName(args.Name);
			string shortName = aName.Name + ".dll";

			// before going to the hard drive, look in our known dll references
			string? recentDll;
			if (DllRefs != null && DllRefs.TryGetValue(shortName, out recentDll))
			{	// it's one of our special reference dlls: use it
				// A recorded reference whose file has since been deleted falls through to the
				// add-in folder search.
				if (File.Exists(recentDll))
					assem = Assembly.LoadFrom(recentDll);
			}

			// In safe-load mode only recorded references are resolved, and the add-in folder is
			// never searched.
			if (assem == null && !SafeLoadAssemblyMode)
			{
				// It may be that ILogic is requesting a Cad Plug-In
				string[] allRuleDirs = new string[] { AddinPathPropertyName };
				foreach (string dname in allRuleDirs)
				{
					// GetData returns null when the key was never set, and IsNullOrEmpty covers
					// that case.
					string addinPath = GetData<string>(curDomain, dname)!;
					if (!string.IsNullOrEmpty(addinPath))
					{
						string pluginPath = Path.Combine(addinPath, shortName);
						if (File.Exists(pluginPath))
							assem = Assembly.LoadFrom(pluginPath);

					}

					if (assem != null)
						break;
				}
			}

			return assem;
		}

		#region Private members

		private static string? m_referencedInventorInteropLocation;
		private const string InventorInteropName = "Autodesk.Inventor.Interop";
		private const string iLogicInterfacesName = "Autodesk.iLogic.Interfaces";

		private static string? m_referencedNLogDllLocation;
		private const string iLogicCoreName = "Autodesk.iLogic.Core";

		/// <summary>Used to determine where a user is referencing the Inventor Interop. If they are loading the interop from the bin folder during
		/// debug, we need to match that so they don't get a WHOA! message about ILogic being used by multiple DLLs</summary>
		private static string? ReferencedInventorInteropLocation
		{
			get
			{
				// find the location of "Autodesk.Inventor.Interop.dll" as we load it currently.
				if (m_referencedInventorInteropLocation == null)
				{
					// An empty string marks the search as done, so a failed search is not
					// repeated; the result is cached for the life of the process.
					m_referencedInventorInteropLocation = string.Empty;
					List<Assembly> allAssems = new List<Assembly>();
					Assembly? coreAssem = null;
					Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly assem in assems)
					{
						if (assem.FullName!.StartsWith(InventorInteropName, StringComparison.OrdinalIgnoreCase))
						{
							// remember any one of the Inventor Interop dlls that we could use
							allAssems.Add(assem);
						}
						else if (assem.FullName!.StartsWith(iLogicInterfacesName, StringComparison.OrdinalIgnoreCase))
						{
							coreAssem = assem;
						}
					}
					// Only the interop version that the interfaces assembly was built against is
					// chosen; other loaded versions are ignored.
					if (coreAssem != null)
					{
						AssemblyName[] list = coreAssem.GetReferencedAssemblies();
						foreach (AssemblyName name in list)
						{
							if (name.FullName.StartsWith(InventorInteropName, StringComparison.OrdinalIgnoreCase))
							{
								// the orginal ILogic version (or a reasonable facsimile)
								foreach (Assembly assem in allAssems)
								{
									if (assem.FullName == name.FullName)
									{
										m_referencedInventorInteropLocation = assem.Location;
										break;
									}
								}
							}
						}
					}
				}

				return m_referencedInventorInteropLocation;
			}
		}

		/// <summary>Used to determine where NLog is referenced from, so that the already-loaded version
		/// is used.</summary>
		private static string? ReferencedNLogDllLocation
		{
			get
			{
				// find the location of "NLog.dll" as we load it currently.
				if (m_referencedNLogDllLocation == null)
				{
					// An empty result is cached here too, and FullDllNameToLoad then goes on to
					// the general search.
					m_referencedNLogDllLocation = string.Empty;
					List<Assembly> allAssems = new List<Assembly>();
					Assembly? coreAssem = null;
					Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly assem in assems)
					{
						if (assem.FullName!.StartsWith("NLog,", StringComparison.OrdinalIgnoreCase))
						{
							// remember any one of the NLog dlls that we could use
							allAssems.Add(assem);
						}
						else if (assem.FullName!.StartsWith(iLogicCoreName, StringComparison.OrdinalIgnoreCase))
						{
							coreAssem = assem;
						}
					}
					if (coreAssem != null)
					{
						AssemblyName[] list = coreAssem.GetReferencedAssemblies();
						foreach (AssemblyName name in list)
						{
							if (name.FullName.StartsWith("NLog,", StringComparison.OrdinalIgnoreCase))
							{
								// the orginal ILogic version (or a reasonable facsimile)
								foreach (Assembly assem in allAssems)
								{
									if (assem.FullName == name.FullName)
									{
										m_referencedNLogDllLocation = assem.Location;
										break;
									}
								}
							}
						}
					}
				}

				return m_referencedNLogDllLocation;
			}
		}

		/// <summary>Used to determine where a user is referencing Inventor or System dlls. If they are loading the correct version from assemblies already
		/// loaded, we need to match that so they don't get a WHOA! message about ILogic being used by multiple DLLs</summary>
		internal static string? FullDllNameToLoad(string dllName)
		{
			Assembly? assem = null;
			// This comparison is ordinal and case-sensitive, unlike the others in this method.
			if (dllName.StartsWith(InventorInteropName))
			{
				return ReferencedInventorInteropLocation;
			}

			if (string.Equals(dllName, "NLog", StringComparison.OrdinalIgnoreCase) ||
				string.Equals(dllName, "NLog.dll", StringComparison.OrdinalIgnoreCase))
			{
				if (!string.IsNullOrEmpty(ReferencedNLogDllLocation))
				{
					return ReferencedNLogDllLocation;
				}
			}

			// The search order is: already-loaded assembly, load by full name, explicit path,
			// loaded by simple name, add-in folder, Inventor folder, and finally the name
			// unchanged.
			if (IsAssemblyFullName(dllName))
			{
				// try to use the already-loaded dll
				assem = FindLoadedAssemblyByFullName(dllName);
				if (assem != null)
				{
					return assem.Location;
				}
				// could not find the required dll by its name + 
				// the only way I know to look for a random version is to let it load it from the hard drive
				assem = Assembly.Load(dllName);
				return assem.Location;
			}
			if (dllName.Contains(":"))
			{
				// user already specified a full path
				return dllName;
			}
			assem = FindLoadedAssembly(Path.GetFileNameWithoutExtension(dllName));
			if (assem != null)
			{
				return assem.Location;
			}

			string? testName = null;
			// look in the .addin directory
			if (!SafeLoadAssemblyMode)
			{
				// When no add-in path was stored, this is null and the add-in folder is skipped.
				string? addinPath = AppDomain.CurrentDomain.GetData(AddinPathPropertyName)?.ToString();
				if (!string.IsNullOrEmpty(addinPath))
				{
					testName = Path.Combine(addinPath, dllName);
					if (FileExists(testName!, true))
					{
						return testName;
					}
				}
			}

			// look in the Inventor directory
			testName = Path.Combine(iLogicDirectories.InventorPath!, dllName);
			if (FileExists(testName, true))
			{
				return testName;
			}
			return dllName;
		}

		public static Assembly? FindLoadedAssembly(string dllNameNoExt)
		{
			// The trailing comma makes "Foo" match "Foo, Version=..." but not "FooBar".
			string key = dllNameNoExt + ",";
			Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assem in assems)
			{
				bool starts = assem.FullName!.StartsWith(key, StringComparison.Ordinal);
				if (starts)
					return assem;
			}
			return null;
		}

		public static Assembly? FindLoadedAssemblyByFullName(string fullName)
		{
			Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assem in assems)
			{
				// This is a prefix match, so a partial full name still matches the first loaded
				// assembly that starts with it.
				bool starts = assem.FullName!.StartsWith(fullName, StringComparison.Ordinal);
				if (starts)
					return assem;
			}
			return null;
		}

		public static bool FileExists(string? testName, bool doRecentCheck)
		{
			if (!File.Exists(testName))
			{
				return false;
			}
			if (!doRecentCheck)
			{
				return true;
			}

			try
			{
				DateTime DLLDate = File.GetLastWriteTime(testName!);
				// A write within the last 400 minutes, about 6.7 hours, marks "ADllIsRecent"; the
				// flag is only ever set to true here, never cleared.
				if ((DateTime.Now - DLLDate).TotalMinutes < 400)
				{	// it has been modified recently: note that in the AppDomain
					AppDomain.CurrentDomain.SetData(ADllIsRecentPropertyName, true);
				}
			}
			catch (IOException)
			{
				// Ignore - we are just looking for recent dates
			}

			return true;
		}

		public static bool IsAssemblyFullName(string name)
		{
			return name.Contains("Version=") || name.Contains("Culture=") || name.Contains("PublicKeyToken=");
		}

		#endregion
	}
}
