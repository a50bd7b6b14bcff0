// Stand-in for the host CAD program's MlineStyleElement: not the real host. One line of a multiline style.
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MlineStyleElement
    {
        public MlineStyleElement(double offset, Color color) { Offset = offset; Color = color; }

        public double Offset { get; set; }
        public Color Color { get; set; }
    }
}
