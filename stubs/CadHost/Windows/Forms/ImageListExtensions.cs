// Stand-in for the host's forms library (image-list scaling): not the real host.
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class ImageListExtensions
    {
        /// <summary>(Called as a plain static method: ControlScaling holds the extension of the same name.) Lets the image list follow the owner's scaling; the stand-in keeps the list's own size.</summary>
        public static void EnableAutoScale(ImageList imageList, Control owner)
        {
        }
    }
}
