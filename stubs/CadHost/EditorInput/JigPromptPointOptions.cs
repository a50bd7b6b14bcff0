// Stand-in for the host CAD program's JigPromptPointOptions: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class JigPromptPointOptions : JigPromptOptions
    {
        public JigPromptPointOptions() { }
        public JigPromptPointOptions(string message) { Message = message; }

        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }
}
