// Stand-in for the host's forms library (its form scaling extension): not the real host.
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class FormExtensions
    {
        public static void EnableDefaultAutoScale(this Form form, AutoScaleMode mode, bool scaleFonts)
        {
            form.AutoScaleMode = mode;
        }
    }
}
