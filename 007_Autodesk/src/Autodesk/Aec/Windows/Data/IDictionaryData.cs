/*
 * Named collection of style data that can be reset from StyleInfo entries.
 */
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.Aec.Windows.Data;

public interface IDictionaryData
{
	string Name { get; }

	IEnumerable<IStyleData> Styles { get; }

	void Reset(IEnumerable<StyleInfo> styles);
}
