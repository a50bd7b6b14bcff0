// Stand-in for the building-design layer's Entity (base of its objects in a drawing): not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Entity : Autodesk.AutoCAD.DatabaseServices.Entity
    {
    }
}
