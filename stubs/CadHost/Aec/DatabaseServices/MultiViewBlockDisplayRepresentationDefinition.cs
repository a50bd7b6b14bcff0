// Stand-in for the host's MultiViewBlockDisplayRepresentationDefinition (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockDisplayRepresentationDefinition
    {
        public MultiViewBlockDisplayRepresentationDefinition() { }
        public AcDb.ObjectId DisplayRepresentationId { get; set; }
        public MultiViewBlockViewDefinitionCollection ViewDefinitions { get; } = new MultiViewBlockViewDefinitionCollection();
    }
}
