// Stand-in for the host's forms library (scaling of containers): not the real host.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class ContainerExtensions
    {
        /// <summary>Called from a form's ScaleControl; the stand-in scales nothing beyond what WinForms did.</summary>
        public static void OnScaleControl(this ContainerControl control, SizeF factor)
        {
        }
    }
}
