using System;
using System.Reflection;
using System.CodeDom.Compiler;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Exec.Properties;
using System.Linq;

namespace Autodesk.iLogic.Exec
{
	/// <summary>Checks referenced dll names against the system dlls that are already referenced.</summary>
	public class ExternalReferences
	{
		/// <summary>The system dlls that are already referenced.</summary>
		static public string[] ReferencedSystemDlls
		{
			get;
		} = { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", "Microsoft.VisualBasic.dll" };

		/// <summary>Returns true if the given dll name matches one that is already used
		/// by the Inventor Exec.dll dynamic link.</summary>
		public static bool MatchesReferencedSystemDll(string dllname)
		{
			if (OurDomainManager.IsAssemblyFullName(dllname))
			{
				try
				{
					AssemblyName aname = new AssemblyName(dllname);
					dllname = aname.Name;
					dllname += ".dll";
				}
				catch
				{
					// A full name that cannot be parsed is treated as no match.
					return false;
				}
			}

			// The comparison ignores case, so "system.dll" also matches.
			return ReferencedSystemDlls.Contains(dllname, StringComparer.OrdinalIgnoreCase);
		}
	}
	
}
