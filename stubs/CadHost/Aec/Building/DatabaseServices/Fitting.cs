// Stand-in for the building-systems layer's Fitting (the base of duct, pipe, cable tray and conduit
// fittings): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class Fitting : Member
    {
        private ObjectId fittingDefinition;
        public ObjectId FittingDefinition { get => fittingDefinition; set { AssertWriteEnabled(); fittingDefinition = value; } }

        /// <summary>The fitting's solid, without and with its insulation.</summary>
        public Autodesk.Aec.Modeler.Body Body => RunBody(0);
        public Autodesk.Aec.Modeler.Body BodyWithInsulation => RunBody(InsulationThickness);
    }
}
