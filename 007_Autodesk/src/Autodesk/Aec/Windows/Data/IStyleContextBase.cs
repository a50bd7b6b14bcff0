/*
 * Shared pair of runtime classes: the object type and its style type.
 */
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleContextBase
{
	RXClass ObjectType { get; }

	RXClass StyleType { get; }
}
