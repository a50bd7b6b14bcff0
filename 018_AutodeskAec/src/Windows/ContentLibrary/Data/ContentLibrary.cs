/*
 * Declares content library contracts: settings that match class names, list file or folder items
 * and yield content files; a manager that gets and saves settings by style class name; and a
 * browser that selects files or folders for a setting.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.Windows.ContentLibrary.Data;

namespace Autodesk.Aec.Windows.ContentLibrary.Data {
	public interface IContentLibraryItem {
		string Path { get; }
		bool IsFolder { get; }
		bool IsSubFoldersIncluded { get; }
	}

	public interface IContentLibrarySetting {
		bool isApplicableFor(string className);
		ICollection<IContentLibraryItem> LibraryItems { get; }
		IEnumerable<String> GetContentFiles();
	}

	/// <summary>
	/// The base interface has the same simple name, so it is written fully qualified to refer to
	/// the Data namespace type.
	/// </summary>
	interface IContentLibraryManager : Autodesk.Aec.Windows.Data.IContentLibraryManager {
		IContentLibrarySetting GetContentSetting(string styleClassName, bool bFromDefault);
		void SaveContentSetting(IContentLibrarySetting setting, bool bSaveAsDefault);
	}

	interface IFilesBrowser {
		IEnumerable<String> SelectFiles(IContentLibrarySetting contentSetting);
		IEnumerable<String> SelectFolder(IContentLibrarySetting contentSetting);
	}
}
