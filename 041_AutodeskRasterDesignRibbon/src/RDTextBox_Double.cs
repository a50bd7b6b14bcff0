/*
 * Integer box that also accepts a decimal point.
 */
using System;
using System.Windows.Input;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDTextBox_Double : RDTextBox_Int
	{
		public override void RDTextBox_Int_KeyDown(object sender, KeyEventArgs e)
		{
			base.RDTextBox_Int_KeyDown(sender, e);
			// Clears the integer filter's block for an unshifted period key or the numeric-pad
			// decimal key.
			if (e.Handled && 
				(!RDTextBox_Int.isKeyShiftPressed() && e.Key == Key.OemPeriod || e.Key == Key.Decimal))
			{
				e.Handled = false;
			}
		}
	}
}
