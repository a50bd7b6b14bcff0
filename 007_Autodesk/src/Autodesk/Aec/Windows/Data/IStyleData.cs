/*
 * Read-only name and description of a single style.
 */
namespace Autodesk.Aec.Windows.Data;

public interface IStyleData
{
	string Name { get; }

	string Description { get; }
}
