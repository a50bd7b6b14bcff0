/*
 * Contract for listing content files by style class name and for raising an event when the content
 * library changes.
 */
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.Aec.Windows.Data;

/// <summary>
/// Handler signature used by ContentLibraryChanged.
/// </summary>
public delegate void ContentLibraryChangedEventHandler(object sender, ContentLibraryChangedEventArgs e);

public interface IContentLibraryManager
{
	IEnumerable<string> GetContentFiles(string styleClassName);

	event ContentLibraryChangedEventHandler ContentLibraryChanged;
}
