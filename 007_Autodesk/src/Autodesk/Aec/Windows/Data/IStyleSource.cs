/*
 * Context-typed source that exposes an untyped, non-generic sequence of styles.
 */
using System.Collections;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleSource : IStyleContextBase
{
	IEnumerable Styles { get; }
}
