// Stand-in for the host's MultiViewBlockDefinition (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockDefinition : AcDb.DBObject
    {
        public MultiViewBlockDefinition() { }
        public MultiViewBlockDisplayRepresentationDefinitionCollection DisplayRepresentationDefinitions { get; } = new MultiViewBlockDisplayRepresentationDefinitionCollection();
    }
}
