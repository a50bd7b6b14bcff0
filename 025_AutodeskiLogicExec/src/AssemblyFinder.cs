using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Autodesk.iLogic.Exec
{
	/// <summary>Resolves a list of referenced dll names to the files to load, and separates out those
	/// that are not safe to load.</summary>
	public class AssemblyFinder
	{
		/// <summary>If no file extension is specified, use this to define the default extension for Assembly files.</summary>
		private const string DefaultAssemblyExtension = ".dll";

		/// <summary>
		/// Both sets ignore case, so names that differ only in case count as a single entry.
		/// </summary>
		private HashSet<string> foundDllNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public HashSet<string> FoundDllNames { get { return this.foundDllNames; } }

		private HashSet<string> unsafeDllNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public HashSet<string> UnsafeDllNames { get { return this.unsafeDllNames; } }

		public AssemblyFinder(IEnumerable<string> dllNames, Func<string, string> filenameResolver)
		{
			// Verify the referenced dll's exist in the appropriate directory
			foreach (string name in dllNames)
			{
				// The original name is kept for the unsafe set, while testName and foundName may
				// gain an extension or become a resolved path.
				string testName = name;

				string foundName = testName;
				if (!OurDomainManager.IsAssemblyFullName(name))
				{
					if (!HasExeOrDllExtension(testName))
					{
						testName += DefaultAssemblyExtension;
					}
					foundName = testName;

					// The .Net assemblies are already available in memory, no need to search for
					// their dll names. This also helps SafeLoadAssemblyMode.
					if (!testName.StartsWith("Autodesk.", StringComparison.OrdinalIgnoreCase) &&
						!testName.StartsWith("System.", StringComparison.OrdinalIgnoreCase) &&
						!OurDomainManager.SafeLoadAssemblyMode)
					{
						foundName = filenameResolver(testName);
					}
				}

				try
				{
					// Relative or bare names are turned into a path to load, while rooted paths
					// are kept as they are.
					if (!string.IsNullOrEmpty(foundName) && !Path.IsPathRooted(foundName))
					{
						foundName = OurDomainManager.FullDllNameToLoad(testName);
					}
				}
				catch (Exception)
				{
					// In safe-load mode a failed lookup marks the name unsafe rather than stopping
					// the whole list.
					if (OurDomainManager.SafeLoadAssemblyMode)
					{
						this.unsafeDllNames.Add(name);
					}
					else
					{
						throw;
					}
				}

				// In safe-load mode only files under the Windows folder, or the Inventor interop
				// beside this assembly, are accepted; everything else goes into the unsafe set
				// under its original name.
				if (OurDomainManager.SafeLoadAssemblyMode
					&& !foundName.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Windows), StringComparison.OrdinalIgnoreCase)
					&& !IsDebugInventorDll(foundName))
				{
					this.unsafeDllNames.Add(name);
				}
				else
				{
					this.foundDllNames.Add(foundName);
				}
			}
		}

		static bool HasExeOrDllExtension(string dllPath)
		{
			try
			{
				// Path.GetExtension can throw on invalid path characters, and such names are
				// treated as having no extension.
				string ext = Path.GetExtension(dllPath);
				return string.Equals(ext, ".exe", StringComparison.OrdinalIgnoreCase) ||
					string.Equals(ext, DefaultAssemblyExtension, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{ }
			return false;
		}

		static bool IsDebugInventorDll(string dllPath)
		{
			// This only matches when the interop sits in the same directory as the running Exec
			// assembly.
			if (dllPath.EndsWith("Autodesk.Inventor.Interop.dll", StringComparison.OrdinalIgnoreCase))
			{
				// Are we in Debug mode where all the dlls are in the bin directory?
				string binpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				string dllpath = Path.GetDirectoryName(dllPath);
				return string.Equals(binpath, dllpath, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}
	}
}
