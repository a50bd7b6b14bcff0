// Stand-in for the building-systems layer's FittingDefinition (the shared shape of a fitting style's parts): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class FittingDefinition : DBObject
    {
        private ObjectId styleId;
        public ObjectId StyleId { get => styleId; set { AssertWriteEnabled(); styleId = value; } }

        /// <summary>The definition's solid; the stand-in keeps none, so the fitting's own is used.</summary>
        public Autodesk.Aec.Modeler.Body Body => new Autodesk.Aec.Modeler.Body();
    }
}
