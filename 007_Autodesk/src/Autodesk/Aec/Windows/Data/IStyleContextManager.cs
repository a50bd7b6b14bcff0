/*
 * Provides an enumerable sequence of style contexts.
 */
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleContextManager
{
	IEnumerable<IStyleContext> StyleContexts { get; }
}
