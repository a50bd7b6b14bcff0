// Stand-in for the building-design layer's Window object: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Window : Entity
    {
    }
}
