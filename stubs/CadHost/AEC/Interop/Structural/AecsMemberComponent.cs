// Stand-in for the host's building-design automation type AecsMemberComponent: not the real host.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AEC.Interop.Structural
{
    public interface AecsMemberComponent : AcadObject
    {
    }
}
