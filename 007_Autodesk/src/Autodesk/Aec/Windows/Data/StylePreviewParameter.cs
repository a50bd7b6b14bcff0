/*
 * Preview settings: size, view direction, background color and style class.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Windows.Data;

public enum ViewDirectionMode
{
	/// <summary>
	/// Numbering starts at 1, so Top is 2 and IsoNW is 11; a default zero matches no member.
	/// </summary>
	Custom = 1,
	Top,
	Bottom,
	Left,
	Right,
	Front,
	Back,
	IsoSE,
	IsoSW,
	IsoNE,
	IsoNW
}

public struct StylePreviewParameter
{
	public uint Width;

	public uint Height;

	public ViewDirectionMode ViewDirectionMode;

	public Color BackgroundColor;

	public RXClass StyleClass;
}
