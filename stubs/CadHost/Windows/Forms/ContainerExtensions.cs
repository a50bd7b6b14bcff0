// Stand-in for the host's forms library (container DPI scaling): not the real host.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class ContainerExtensions
    {
        /// <summary>Called from a container's ScaleControl; the stand-in scales nothing beyond what WinForms did.</summary>
        public static void OnScaleControl(ContainerControl control, SizeF factor)
        {
        }
    }
}
