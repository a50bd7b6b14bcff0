// Stand-in for the host's colour combo box (WPF): not the real host. A plain combo box.
namespace Autodesk.AutoCAD.Windows
{
    public class ColorComboBox : System.Windows.Controls.ComboBox
    {
    }
}
