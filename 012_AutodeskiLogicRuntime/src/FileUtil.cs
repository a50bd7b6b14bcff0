using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Microsoft.VisualBasic;
using System.IO;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Utility methods for getting the filename of a Inventor document.
	/// They are packaged in a class because all methods are generic,
	/// not specific to iLogic.
	/// </summary>
	public static class FileUtil
	{
		/// <summary>
		/// Gets all the possible file names relative to the given document,
		/// in order from most specific to least specific.
		/// </summary>
		/// <param name="fileNameA"></param>
		/// <param name="doc"></param>
		/// <returns></returns>
		public static ICollection<String> GetRelativeFileNames(string fileNameA, Document doc, Application app)
		{
			// The "as" cast yields null when the application is not an InventorServerObject. The
			// project lookup then fails inside its try block, so only the document folder is
			// searched.
			return GetRelativeFileNames(fileNameA, doc, app as InventorServerObject);
		}

		/// <summary>
		/// Gets all the possible file names relative to the given document,
		/// in order from most specific to least specific.
		/// </summary>
		/// <param name="fileNameA"></param>
		/// <param name="doc"></param>
		/// <returns></returns>
		public static ICollection<String> GetRelativeFileNames(string fileNameA, Document doc, InventorServerObject server)
		{
			// We could have gotten "C:\file.ipt" or "C:\file.ipt<96 Threaded>"
			List<string> names = new List<string>();

			String lodSuffix;
			// The LOD suffix is split off so that only the path part is tested for rooting and
			// combined with folders. The suffix is appended again to every candidate.
			String baseName = SplitInventorFileName(fileNameA, out lodSuffix);
			// A rooted name yields an empty list. AbsoluteFileNameRelativeToDoc then returns the
			// input unchanged.
			if (Path.IsPathRooted(baseName) == false)
			{
				// The file name is relative to some folder.
				// First see if the file name is relative to the folder of the existing document,
				// then to the active project.
				// All of these are absolute paths

				// If the file is saved, search relative to the directory containing
				// the referring document.
				if (string.IsNullOrEmpty(doc.FullFileName) == false)
				{
					// The order of the candidates is the document folder, then the workspace, then
					// each library path. Callers take the first existing file, so this order sets
					// priority.
					String thisDir = System.IO.Path.GetDirectoryName(doc.FullFileName);
					AddFullPathName(names, thisDir, baseName, lodSuffix);
				}

				// Add the active project workspace path.
				DesignProject proj = null;
				// Any failure to get the project is swallowed. The search then covers only the
				// document folder.
				try
				{
					proj = server.DesignProjectManager.ActiveDesignProject;
				}
				catch {}

				if (object.ReferenceEquals(proj, null) == false)
				{
					// We may or may not have a project loaded.
					string strWorkspacePath = proj.WorkspacePath;

					// Search the workspace folder.
					if (string.IsNullOrEmpty(strWorkspacePath) == false)
					{
						AddFullPathName(names, strWorkspacePath, baseName, lodSuffix);
					}

					// Search the library folders of the active project.
					foreach (ProjectPath pathObject in proj.LibraryPaths)
					{
						// Relative library paths are resolved against the folder of the project
						// file.
						string strLibraryPath = GetAbsoluteLibraryPath(pathObject.Path, proj);
						AddFullPathName(names, strLibraryPath, baseName, lodSuffix);
					}
				}
			}

			return names;
		}

		/// <summary>
		/// Appends the absolute path to list.
		/// Skips it if its too long.
		/// </summary>
		/// <param name="Names"></param>
		/// <param name="FolderName"></param>
		/// <param name="FileName"></param>
		/// <param name="LODSuffix"></param>
		private static void AddFullPathName(IList<string> names, String folderName, String fileName, String lodSuffix)
		{
			try
			{
				// Only PathTooLongException is dropped. Other exceptions from building the path
				// reach the caller.
				String name = GetFullPathName(folderName, fileName, lodSuffix);
				names.Add(name);
			}
			catch (PathTooLongException)
			{
				// Just don't add - keeps things simple.
			}
		}

		/// <summary>
		/// Returns the full path of the file in the given folder,
		/// with the LOD suffix appended.
		/// 
		/// Note that this call can throw a PathTooLong exception.
		/// </summary>
		/// <param name="FolderName"></param>
		/// <param name="FileName"></param>
		/// <param name="LODSuffix"></param>
		/// <returns></returns>
		private static String GetFullPathName(String folderName, String fileName, String lodSuffix)
		{
			FileInfo fileInfo = new FileInfo(Path.Combine(folderName, fileName));
			// FullName resolves "..\" segments before the suffix is added. For example, folder
			// "C:\Work\Sub" and "..\a.iam<Default>" give "C:\Work\a.iam<Default>".
			String strFullName = fileInfo.FullName + lodSuffix;
			return strFullName;
		}

		private static string GetAbsoluteLibraryPath(string libraryPath, DesignProject project)
		{
			// A rooted path, or any path when the project has no file name, is returned as given,
			// so the result may still be relative.
			if (Path.IsPathRooted(libraryPath) || string.IsNullOrEmpty(project.FullFileName))
			{
				return libraryPath;
			}
			else
			{
				return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(project.FullFileName), libraryPath));
			}
		}

		/// <summary>
		/// Returns the absolute form of the string given a document to use
		/// as the reference for searching workspace and library folders.
		/// If not found, returns the original string.
		/// </summary>
		/// <param name="fileNameA"></param>
		/// <param name="doc"></param>
		/// <param name="app"></param>
		/// <returns></returns>
		public static String AbsoluteFileNameRelativeToDoc(string fileNameA, Document doc, Application app, bool tryProject)
		{
			return AbsoluteFileNameRelativeToDoc(fileNameA, doc, app as InventorServerObject, tryProject);
		}

		public static String AbsoluteFileNameRelativeToDoc(string fileNameA, Document doc, InventorServerObject server, bool tryProject)
		{
			// Null and empty inputs are returned as they are, without a search.
			if (string.IsNullOrEmpty(fileNameA))
				return fileNameA;

			// Get all the relative names in order.
			ICollection<String> names = GetRelativeFileNames(fileNameA, doc, server);

			// Return the first one that exists.
			foreach (string strName in names)
			{
				if (File.Exists(strName))
					return strName;
			}

			return fileNameA;
		}

		public static String NewFileNameRelativeToDoc(string fileNameA, Document doc)
		{
			if (string.IsNullOrEmpty(fileNameA))
				return fileNameA;

			// SplitInventorFileName sets this to null when there is no suffix. Concatenating null
			// adds nothing.
			string lodSuffix = "";
			var baseName = SplitInventorFileName(fileNameA, out lodSuffix);
			if (System.IO.Path.IsPathRooted(baseName))
				return fileNameA;

			// No existence check and no project search are done here. Only the document folder is
			// used, and only if the document has been saved.
			if (!string.IsNullOrEmpty(doc.FullFileName))
			{
				//this doc has a location, merge file name
				return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(doc.FullFileName), (baseName + lodSuffix));
			}


			// Not found. Return the original string.
			return fileNameA;
		}

		/// <summary>
		/// Returns true if this string is an Inventor file name.
		/// Returns false if, for example, it is a reference to a file we can't convert.
		/// </summary>
		/// <param name="fileNamerParam"></param>
		/// <returns></returns>
		public static bool IsInventorFilename(string fileName, InventorServerObject server)
		{
			// Null or too short string: return false.
			if (fileName == null || fileName.Length < 4)
				return false;

			String strLodSuffix;
			string strFilename = SplitInventorFileName(fileName, out strLodSuffix);

			// Test for well-known suffixes, either upper or lower case.
			string strSuffix = strFilename.Substring(strFilename.Length - 4);
			// The extension is taken from the name without the LOD suffix, so "C:\a.ipt<x>" tests
			// ".ipt".
			bool res = String.Equals(strSuffix, ".ipt", StringComparison.OrdinalIgnoreCase);
			if (res == true)
				return res;
			res = String.Equals(strSuffix, ".iam", StringComparison.OrdinalIgnoreCase);
			if (res == true)
				return res;
			res = String.Equals(strSuffix, ".ide", StringComparison.OrdinalIgnoreCase);
			if (res == true)
				return res;
			res = String.Equals(strSuffix, ".ipn", StringComparison.OrdinalIgnoreCase);
			if (res == true)
				return res;
			res = String.Equals(strSuffix, ".idw", StringComparison.OrdinalIgnoreCase);
			if (res == true)
				return res;

			// A DWG file is an Inventor file only if Inventor created it.
			res = String.Equals(strSuffix, ".dwg", StringComparison.OrdinalIgnoreCase);
			// For DWG files the FileManager decides, and it is given the full name including any
			// suffix.
			if (res == true)
				return server.FileManager.IsInventorDWG(fileName);

			return res;
		}

		/// <summary>
		/// If the filename ends with a LOD suffix in the form of <entity name>, set the 
		/// LODSuffix variable, and return back the filename without the LOD suffix.
		/// This does not check to be sure the LOD suffix is one Inventor created.
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="LODSuffix"></param>
		/// <returns></returns>
		public static String SplitInventorFileName(String fileName, out String lodSuffix)
		{
			// The suffix stays null whenever no "<...>" ending is split off.
			lodSuffix = null;

			if (string.IsNullOrEmpty(fileName))
				return fileName;

			// Must end with ">".
			if (fileName.EndsWith(">") == false)
				return fileName;

			// Get the index of "<".
			int intLODIndex = fileName.IndexOf('<');
			// A name ending in ">" with no "<" is returned whole.
			if (intLODIndex < 0)
				return fileName;

			// "<" was found. Get the display rep name starting at and including the "<".
			lodSuffix = fileName.Substring(intLODIndex);

			// Return the part before "<".
			return fileName.Substring(0, intLODIndex);

		}

		/// <summary>
		/// Returns true if the file exists.
		/// This method knows about the LOD suffix because that suffix comes after the end of the file
		/// and must be dealt with.
		/// </summary>
		/// <param name="strFile"></param>
		/// <returns></returns>
		public static Boolean InventorFileExists(String fileName)
		{
			String strLODSuffix;
			// The suffix is not part of the path on disk, so it is removed before the existence
			// test.
			fileName = SplitInventorFileName(fileName, out strLODSuffix);

			return System.IO.File.Exists(fileName);
		}

		/// <summary>
		/// Partial path (without filename base name)
		/// can either be a path to a folder, or a combo of a portion of a folder
		/// and the filename.
		/// For example, if the REF is to C:\A Folder\Some Assembly.iam, possible matches are:
		/// A Folder\Some Assembly.iam
		/// Some Assembly.iam
		/// A Folder\
		/// 
		/// So this routine tests the file only on its last few characters.
		/// </summary>
		/// <param name="lastLevels"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static bool MatchesPartialPath(string lastLevels, string fileName)
		{
			// Check to see if this is actually the full file name.
			if (string.Equals(fileName, lastLevels, StringComparison.OrdinalIgnoreCase) == true)
				return true;

			// Check to see if the entire file name matches.
			bool res = LastLevelsMatch(lastLevels, fileName);
			if (res == true)
				return true;

			// Remove the filename (without extension) from the match possibilities.
			string folder = System.IO.Path.GetDirectoryName(fileName);
			// A folder-only partial path, such as "A Folder\", is tested against the folder part.
			if (string.IsNullOrEmpty(folder) == false && lastLevels.EndsWith("\\") && LastLevelsMatch(lastLevels, folder.EndsWith("\\") ? folder : folder + "\\"))
				return true;
			// The second attempt drops the extension. For example, "A Folder\Some Assembly" then
			// matches "C:\A Folder\Some Assembly.iam".
			string basename = System.IO.Path.GetFileNameWithoutExtension(fileName);
			// A name with no base part, such as one ending in "\", matches only through the
			// earlier checks.
			if (string.IsNullOrEmpty(basename) == true)
				return false;
			fileName = string.IsNullOrEmpty(folder) == false ? System.IO.Path.Combine(folder, basename) : basename;

			return LastLevelsMatch(lastLevels, fileName);
		}

		/// <summary>
		/// Returns true if he file name ends in the given levels of the file name.
		/// </summary>
		/// <param name="lastLevels"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private static bool LastLevelsMatch(string lastLevels, string fileName)
		{
			// A longer pattern than the name can never match.
			int index = fileName.Length - lastLevels.Length;
			if (index < 0)
				return false;

			int prevChar = index - 1;
			// The match must start at a path boundary. "Assembly.iam" does not match "C:\Some
			// Assembly.iam", because the character before it is a space.
			if(prevChar >= 0)
			{
				switch (fileName[prevChar])
				{
					case '\\' :
					case ':' :
					break;

					default :
						return false;
				}
			}
			// Here prevChar + 1 equals index, so this compares the tail of the same length as
			// lastLevels, ignoring case.
			string end = fileName.Substring(prevChar + 1);
			return String.Equals(end, lastLevels, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>
	/// LodName is null when the input has no suffix. The concatenated forms then equal the file
	/// name alone.
	/// </summary>
	public class FileNameWithLod
	{
		/// <summary>
		/// The file name without the LOD suffix.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Gets or sets the LOD suffix, assumed to be a complete LOD suffix including
		/// a beginning "<" and an ending ">".
		/// If there is no LOD suffix, this value is null.
		/// </summary>
		public string LodName { get; set; }

		/// <summary>
		/// Parses the input to this object, used to create a FileName
		/// and a LOD suffix.
		/// </summary>
		/// <param name="fileName"></param>
		public FileNameWithLod(string fileName)
		{
			string lodName;
			string file = FileUtil.SplitInventorFileName(fileName, out lodName);
			FileName = file;
			LodName = lodName;
		}

		/// <summary>
		/// Returns the file name followed by the LOD suffix.
		/// </summary>
		public string ConcatenatedName { get { return FileName + LodName; } }

		/// <summary>
		/// Returns the file name in absolute file form.
		/// The original filename may have been relative, so an absolute path is constructed.
		/// </summary>
		public string ConcatentatedFullPath { get { return System.IO.Path.GetFullPath(FileName) + LodName; } }
	}
}
