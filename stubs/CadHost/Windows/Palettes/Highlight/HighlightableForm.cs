// Stand-in for the host's highlightable form (a dialog whose controls the host's help can highlight): not the
// real host. It keeps the scale factor of the form's last DPI scaling.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows.Palettes.Highlight
{
    public class HighlightableForm : Form
    {
        /// <summary>The product of the factors the form was scaled by.</summary>
        public SizeF HighlightScale { get; private set; } = new SizeF(1f, 1f);

        protected void OnScaleControl(SizeF factor)
        {
            HighlightScale = new SizeF(HighlightScale.Width * factor.Width, HighlightScale.Height * factor.Height);
        }
    }
}
