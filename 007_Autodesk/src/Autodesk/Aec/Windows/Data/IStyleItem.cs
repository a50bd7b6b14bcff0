/*
 * Single named style entry with a full path and its runtime types.
 */
namespace Autodesk.Aec.Windows.Data;

public interface IStyleItem : IStyleContextBase
{
	string Name { get; }

	string FullPath { get; }
}
