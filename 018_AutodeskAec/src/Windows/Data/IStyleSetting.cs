/*
 * Groups read-only preview inputs: parameter, AutoCAD background color, view direction and file
 * hint.
 */
using Autodesk.AutoCAD.Colors;

namespace Autodesk.Aec.Windows.Data {
	interface IStyleSetting
	{
		StylePreviewParameter Parameter { get; }
		Color BackgroundColor { get; }
		ViewDirectionMode ViewDirectionMode { get; }
		string StyleFileHint { get; }
	}
}
