// Stand-in for the host's Body (Autodesk.Aec.Modeler): not the real host.
using System.Collections;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Modeler
{
    public class Body
    {
        public Body() { }
        public Point3d Centroid { get; set; }
    

        // ---- its faces (drawing text: "Body=4" = a body of four faces) ----
        public ICollection Faces { get; } = new ArrayList();

        public static Body Parse(string faceCount)
        {
            var body = new Body();
            for (int i = 0, n = int.Parse(faceCount); i < n; i++) ((ArrayList)body.Faces).Add(new object());
            return body;
        }

        public override string ToString() => Faces.Count.ToString();
    }
}
