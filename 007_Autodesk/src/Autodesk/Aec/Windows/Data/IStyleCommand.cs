/*
 * Disposable command that runs against one style ObjectId or a sequence of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.Aec.Windows.Data;

public interface IStyleCommand : IDisposable
{
	void Execute(IEnumerable<ObjectId> styleIds);

	void Execute(ObjectId styleId);
}
