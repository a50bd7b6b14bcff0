/*
 * Declares the styles browser's active items, an item membership check and combinable preview size
 * flags.
 */
using System;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.Aec.Windows.Data {
	interface IStylesBrowserData
	{
		StyleContext ActiveContext { get; }
		StyleSetting ActiveStyleSetting { get; }
		StyleSource ActiveStyleSource { get; }
		IStyleFile ActiveStyleFile { get; }
	}

	interface IContainsItemChecker {
		bool Contains(Object item);
	}

	/// <summary>
	/// Size options for style previews
	/// </summary>
	[Flags]
	internal enum StylePreviewSizeOption {
		/// <summary>
		/// Each value is a distinct bit, so sizes combine, e.g. Small | Large is 5.
		/// </summary>
		None    = 0,
		Small   = 1,
		Medium  = 2,
		Large   = 4,
		ToolTipPreview = 8
	}
}
