/*
 * Thumb with its own default style. During a drag it finds the enclosing GridViewColumnHeader and
 * marks a drag step handled when that step would take the header below MinWidth.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Autodesk.Aec.UI.Ribbon;

namespace Autodesk.Aec.UI.Controls
{
    public class HeaderThumb : Thumb
    {
        static HeaderThumb()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(HeaderThumb), new FrameworkPropertyMetadata(typeof(HeaderThumb)));
        }

        public HeaderThumb()
        {
            DragDelta += HeaderThumb_DragDelta;
        }

        private void HeaderThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            GridViewColumnHeader header = CommonUtils.GetVisualAncestor<GridViewColumnHeader>(this);
            if (header != null)
            {
                // For example, ActualWidth 50, HorizontalChange -20 and MinWidth 40 give 30 < 40,
                // so the step is handled; with no header ancestor nothing is done.
                if (header.ActualWidth + e.HorizontalChange < header.MinWidth)
                {
                    e.Handled = true; // prevent column from getting sized too small
                }
            }
        }
    }
}
