/*
 * Style source that also lists the style files it draws from.
 */
using System.Collections;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleDrawingSource : IStyleSource
{
	IEnumerable StyleFiles { get; }
}
