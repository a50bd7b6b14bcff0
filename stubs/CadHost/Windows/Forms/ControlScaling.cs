// Stand-in for the host's forms library (its DPI-scaling extension methods): not the real host.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class ControlScaling
    {
        /// <summary>Called from a control's ScaleControl; the stand-in scales nothing beyond what WinForms did.</summary>
        public static void OnScaleControl(this Control control, SizeF factor)
        {
        }

        /// <summary>Lets the image list follow the owner's scaling; the stand-in keeps the list's own size.</summary>
        public static void EnableAutoScale(this ImageList imageList, Control owner)
        {
        }

        public static void EnableDefaultAutoScale(this ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }
    }
}
