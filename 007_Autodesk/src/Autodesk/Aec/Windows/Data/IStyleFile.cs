/*
 * Style source tied to one file, given by bare name and full path.
 */
namespace Autodesk.Aec.Windows.Data;

public interface IStyleFile : IStyleContextBase, IStyleSource
{
	string FileName { get; }

	string FullPath { get; }
}
