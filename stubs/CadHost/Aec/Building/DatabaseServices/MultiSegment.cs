// Stand-in for the building-systems layer's MultiSegment (a flexible run): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class MultiSegment : Member
    {
        public Autodesk.Aec.Modeler.Body BodyWithInsulation => RunBody(InsulationThickness);
    }
}
