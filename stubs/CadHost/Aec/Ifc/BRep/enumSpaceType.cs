// Stand-in for the host IFC module's space type of a space style: not the real host.
namespace Autodesk.Aec.Ifc.BRep
{
    public enum enumSpaceType
    {
        kUndefined,
    }
}
