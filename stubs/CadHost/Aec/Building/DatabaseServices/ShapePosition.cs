// Stand-in for the building-systems layer's part end positions: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum ShapePosition
    {
        kStart = 1,
        kEnd = 2,
    }
}
