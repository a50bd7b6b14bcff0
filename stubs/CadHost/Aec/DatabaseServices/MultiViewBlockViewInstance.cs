// Stand-in for the host's MultiViewBlockViewInstance (Autodesk.Aec.DatabaseServices): not the real host.
using System;
using Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockViewInstance
    {
        public MultiViewBlockViewInstance() { }
        public MultiViewBlockAttributeReferenceCollection AttributeReferences { get; } = new MultiViewBlockAttributeReferenceCollection();
        public AcDb.ObjectId BlockId { get; set; }
        public Vector3d Offset { get; set; }
    }
}
