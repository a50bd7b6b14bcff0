// Stand-in for the host's SlabBase (Autodesk.Aec.Arch.DatabaseServices): not the real host. Drawing text:
// "Slab Edges=<edge style handle>,0,... BodyModifierCount=1 InterferencesCount=2" (one face loop, an edge a
// value: its edge style, 0 for none).

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class SlabBase : Autodesk.Aec.DatabaseServices.Geo
    {
        public SlabBase() { }
        public Autodesk.Aec.Arch.Geometry.SlabFace Face { get; } = new Autodesk.Aec.Arch.Geometry.SlabFace();
    

        private string roofLineEditOperations = "";
        public string RoofLineEditOperations { get => roofLineEditOperations; set { AssertWriteEnabled(); roofLineEditOperations = value; } }

        private int bodyModifierCount, interferencesCount;
        public int BodyModifierCount { get => bodyModifierCount; set { AssertWriteEnabled(); bodyModifierCount = value; } }
        public int InterferencesCount { get => interferencesCount; set { AssertWriteEnabled(); interferencesCount = value; } }

        /// <summary>The face's edges as their style handles, comma-separated (0: an edge without a style).</summary>
        public string Edges
        {
            get => string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.SelectMany(Face.Loops, l => l.Edges), e => e.StyleId.IsNull ? "0" : e.StyleId.Handle.ToString()));
            set
            {
                AssertWriteEnabled();
                Face.Loops.Clear();
                var loop = new Autodesk.Aec.Arch.Geometry.SlabLoop();
                foreach (var text in (value ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                    loop.Edges.Add(new Autodesk.Aec.Arch.Geometry.SlabEdge
                    {
                        StyleId = Autodesk.AutoCAD.DatabaseServices.Handle.TryParse(text.Trim(), out var h) && Database != null
                            ? Database.GetObjectId(false, h, 0) : Autodesk.AutoCAD.DatabaseServices.ObjectId.Null
                    });
                if (loop.Edges.Count > 0) Face.Loops.Add(loop);
            }
        }
    }
}
