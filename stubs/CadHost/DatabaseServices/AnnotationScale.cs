// Stand-in for the host CAD program's AnnotationScale: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AnnotationScale : ObjectContext
    {
        public double PaperUnits { get; set; } = 1;
        public double DrawingUnits { get; set; } = 1;
        /// <summary>Paper units per drawing unit (1:2 gives 0.5).</summary>
        public double Scale => DrawingUnits == 0 ? 0 : PaperUnits / DrawingUnits;

        /// <summary>"1:2" is one paper unit to two drawing units.</summary>
        public static AnnotationScale Parse(string s)
        {
            var parts = s.Split(':');
            var scale = new AnnotationScale { Name = s };
            if (parts.Length == 2)
            {
                scale.PaperUnits = double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                scale.DrawingUnits = double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            return scale;
        }

        public override string ToString() => Name;
        public override bool Equals(object obj) => obj is AnnotationScale a && string.Equals(a.Name, Name, System.StringComparison.OrdinalIgnoreCase) && a.PaperUnits == PaperUnits && a.DrawingUnits == DrawingUnits;
        public override int GetHashCode() => Name.ToUpperInvariant().GetHashCode();
    }
}
