// Stand-in for the building-design layer's modeler body: not the real host. Holds its faces (drawing text:
// "Body=4" = a body of four faces).
using System.Collections;

namespace Autodesk.Aec.Modeler
{
    public class Body
    {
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
