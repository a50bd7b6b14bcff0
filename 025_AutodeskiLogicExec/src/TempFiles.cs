using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;

namespace Autodesk.iLogic.Exec
{
	/// <summary>Wrapper collection containing a list of files that may need to be deleted (or they will otherwise be loaded inadvertently).</summary>
	public class TempFiles
	{
		/// <summary>
		/// The list is static and shared by everything in the process until DeleteAll clears it.
		/// </summary>
		static readonly List<string> tempPaths = new List<string>();

		/// <summary>Adds one file name to the collection.</summary>
		public static void Add(string path)
		{
			if (!string.IsNullOrEmpty(path))
				tempPaths.Add(path);
		}

		internal static void Add(TempFileCollection tempFiles)
		{
			// Empty paths are added here too, unlike the single-path overload.
			foreach (string fname in tempFiles)
				tempPaths.Add(fname);
		}

		internal static void Add(IEnumerable<string> tempFiles)
		{
			foreach (string fname in tempFiles)
				tempPaths.Add(fname);
		}
		
		/// <summary>Attempts to delete all files that were added, and clears the list.</summary>
		public static void DeleteAll()
		{
			foreach (string tempfile in tempPaths)
			{
				try
				{
					// Files that are locked or already gone are skipped, but the list is still
					// cleared, so they are never tried again.
					File.Delete(tempfile);
				}
				catch (Exception)
				{
					// ignore
				}
			}
			tempPaths.Clear();
		}
	}
}
