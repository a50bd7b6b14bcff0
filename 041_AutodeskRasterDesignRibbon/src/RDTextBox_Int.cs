/*
 * Narrows keys to integer entry while keeping Escape and Return behaviour; it replaces the base
 * key handler rather than calling it.
 */
using System.Windows.Input;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDTextBox_Int : RDTextBox
	{
		public static bool isKeyShiftPressed()
		{
			return Keyboard.GetKeyStates(Key.RightShift) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftShift) == KeyStates.Down;
		}

		public override void RDTextBox_Int_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = false;
			if (e.Key == Key.Cancel || e.Key == Key.Escape)
			{
				this.OnCancelInput();
				return;
			}
			if (e.Key == Key.Return)
			{
				this.OnReturnInput();
				return;
			}
			// Shifted top-row digits are blocked. Digit, numeric-pad digit, plus, minus and
			// NumLock keys stay unhandled, and every other key, Back and Tab included, is marked
			// handled.
			if (e.Key >= Key.D0 && e.Key <= Key.D9)
			{
				if (isKeyShiftPressed())
				{
					e.Handled = true;
					return;
				}
			}
			else if (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)
			{
				if (e.Key != Key.Add && e.Key != Key.Subtract && e.Key != Key.NumLock && e.Key != Key.OemPlus && e.Key != Key.OemMinus)
				{
					e.Handled = true;
				}
			}
		}
	}
}
