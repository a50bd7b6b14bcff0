/*
 * Draws a small black triangle near the right edge of a sorted column header, pointing up for
 * ascending and down for descending, and draws nothing on headers narrower than 20.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;

namespace BraraLix.Views 
{
    public class SortAdorner : Adorner
    {
        /// <summary>
        /// Both triangles are 7 wide and 4 tall; the ascending one has its point at the top and the
        /// descending one at the bottom.
        /// </summary>
        private static readonly Geometry _AscGeometry =
            Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");

        private static readonly Geometry _DescGeometry =
            Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");

        public ListSortDirection Direction { get; }

        public SortAdorner(UIElement element, ListSortDirection dir)
            : base(element)
        {
            Direction = dir;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (AdornedElement.RenderSize.Width < 20)
                return;

            // For example, a 100 by 25 header shifts the triangle to (85, 10), so it spans x 85 to
            // 92 and sits roughly centered vertically.
            var transform = new TranslateTransform(
                AdornedElement.RenderSize.Width - 15,
                (AdornedElement.RenderSize.Height - 5) / 2
            );
            drawingContext.PushTransform(transform);

            var geometry = _AscGeometry;
            if (Direction == ListSortDirection.Descending)
                geometry = _DescGeometry;
            drawingContext.DrawGeometry(Brushes.Black, null, geometry);

            // Pops the translation pushed above, so later drawing on this context is not offset.
            drawingContext.Pop();
        }
    }
}
