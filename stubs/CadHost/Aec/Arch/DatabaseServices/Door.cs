// Stand-in for the building-design layer's Door object: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Door : Entity
    {
    }
}
