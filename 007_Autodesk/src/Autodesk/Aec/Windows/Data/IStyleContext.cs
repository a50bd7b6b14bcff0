/*
 * Per-type style view grouping effective styles with content-library, project-standard and
 * opened-drawing sources.
 */
using System.Collections;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleContext : IStyleContextBase
{
	IEnumerable EffectiveStyles { get; }

	IStyleDrawingSource ContentLibraryFiles { get; }

	IStyleDrawingSource ProjectStandardFiles { get; }

	IStyleDrawingSource OpenedFiles { get; }
}
