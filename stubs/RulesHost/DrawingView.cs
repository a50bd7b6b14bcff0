// Stand-in for the second CAD host's DrawingView: not the real host.
using System.Collections.Generic;
using System.Globalization;

namespace Inventor
{
    /// <summary>One view placed on a drawing sheet; Position and Center are both its centre, in database units.</summary>
    public class DrawingView
    {
        public string Name { get; set; }

        public Point2d Position { get; set; } = new Point2d(0, 0);

        public Point2d Center
        {
            get { return Position; }
            set { Position = value; }
        }

        public double Width { get; set; }

        public double Height { get; set; }

        private double scale = 1.0;

        /// <summary>Changing the scale changes the view's size with it.</summary>
        public double Scale
        {
            get { return scale; }
            set
            {
                Width *= value / scale;
                Height *= value / scale;
                scale = value;
            }
        }

        /// <summary>The scale as "a:b" or "a/b" or a number.</summary>
        public string ScaleString
        {
            get { return Scale.ToString(CultureInfo.InvariantCulture); }
            set
            {
                string[] parts = value.Split(':', '/');
                double s = double.Parse(parts[0], CultureInfo.InvariantCulture);
                if (parts.Length > 1)
                    s /= double.Parse(parts[1], CultureInfo.InvariantCulture);
                Scale = s;
            }
        }

        public bool ScaleFromBase { get; set; }

        public DrawingViewTypeEnum ViewType { get; set; }

        public DocumentDescriptor ReferencedDocumentDescriptor { get; set; }

        public List<DrawingCurve> Curves { get; } = new List<DrawingCurve>();

        /// <summary>The curves of the view (of the given model geometry only, when one is given).</summary>
        public DrawingCurvesEnumerator get_DrawingCurves(object ModelObject = null)
        {
            return new DrawingCurvesEnumerator(ModelObject == null ? Curves : Curves.FindAll(c => c.ModelGeometry == ModelObject));
        }
    }
}
