/*
 * Disposable producer of a style preview as a System.Drawing bitmap.
 */
using System;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Aec.Windows.Data;

public interface IStylePreviewWorker : IDisposable
{
	Bitmap GetPreview();
}
