using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// The visual style of the current viewport, as the lock-fade setting of LAYISO needs it: fading
    /// locked layers shows only in a 2D style.
    /// </summary>
    public static class EditorVisualStyle
    {
        private const string Style2d = "2dWireframe";

        /// <summary>True when the current viewport shows a 3D visual style (anything but 2D wireframe).</summary>
        public static bool IsVS3dType
        {
            get
            {
                string current = Application.GetSystemVariable("VSCURRENT") as string;
                return current != null && string.Compare(current, Style2d, true) != 0;
            }
        }

        /// <summary>Sets the current viewport to the 2D wireframe visual style.</summary>
        public static void setCvpVS2d()
        {
            Application.SetSystemVariable("VSCURRENT", Style2d);
        }
    }
}
