// Stand-in for the building-design layer's Opening object: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Opening : Entity
    {
    }
}
