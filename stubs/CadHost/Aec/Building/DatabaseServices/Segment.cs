// Stand-in for the building-systems layer's Segment (a straight run: duct, pipe, cable tray, conduit): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class Segment : Member
    {
        /// <summary>The run's solid with its insulation.</summary>
        public Autodesk.Aec.Modeler.Body BodyWithInsulation => RunBody(InsulationThickness);
    }
}
