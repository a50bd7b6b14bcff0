// Stand-in for the host's MemberNodeComponent (Autodesk.Aec.Structural.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class MemberNodeComponent
    {
        public MemberNodeComponent() { }
        public bool Mirror { get; set; }
        public Autodesk.Aec.DatabaseServices.NodeId ReferenceNodeId { get; set; } = new Autodesk.Aec.DatabaseServices.NodeId();
        public double Rotation { get; set; }
        public double Scale { get; set; } = 1;
        public AcDb.ObjectId ShapeId { get; set; }
        public Vector2d Translation { get; set; }
    }
}
