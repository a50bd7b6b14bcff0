// Stand-in for the building-systems layer's part and data types: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum Type
    {
        kUndefined = 0,
        kType_2D = 1,
        kType_3D_Plan = 2,
        DuctFitting = 3,
        None = -1,
        Bend = 4,
        Tee = 5,
        Cross = 6,
        Reducer = 7,
    }
}
