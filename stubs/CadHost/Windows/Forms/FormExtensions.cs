// Stand-in for the host's forms library (its form scaling extension): not the real host.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows.Forms
{
    public static class FormExtensions
    {
        /// <summary>Sets the form's scaling mode; with setDefaultDimensions the form counts as designed at 96 DPI.</summary>
        public static void EnableDefaultAutoScale(this Form form, AutoScaleMode mode, bool setDefaultDimensions)
        {
            if (setDefaultDimensions && mode == AutoScaleMode.Dpi) form.AutoScaleDimensions = new SizeF(96f, 96f);
            form.AutoScaleMode = mode;
        }
    }
}
