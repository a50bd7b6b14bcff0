/*
 * Plain ribbon tooltip: content string only, no title, help turned off.
 */
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDToolTip : RibbonToolTip
	{
		public RDToolTip(string sContent)
		{
			this.Title = null;
			this.Content = sContent;
			this.IsHelpEnabled = false;
		}
	}
}
