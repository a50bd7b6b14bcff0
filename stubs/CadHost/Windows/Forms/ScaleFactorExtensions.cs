// Stand-in for the host's forms library (scale factors): not the real host.
using System.Drawing;

namespace Autodesk.Windows.Forms
{
    public static class ScaleFactorExtensions
    {
        public static ScaleFactor2D ToScaleFactor2D(this SizeF factor) => new ScaleFactor2D(factor.Width, factor.Height);
    }
}
