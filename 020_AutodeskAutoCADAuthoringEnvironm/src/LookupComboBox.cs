/*
 * A drop-down list box that swallows key-up window messages and passes every other message to the
 * standard ComboBox handling.
 */
using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class LookupComboBox : ComboBox
	{
        const int WM_KEYUP = 0x0101;

        protected override void WndProc( ref Message m )
        {
            if( m.Msg == WM_KEYUP )
            {
                return;
            }

            base.WndProc( ref m );
        }
	}
}
