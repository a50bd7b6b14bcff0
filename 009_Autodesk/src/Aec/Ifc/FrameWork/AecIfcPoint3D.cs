/*
 * A concrete point; its constructor leaves X, Y and Z at zero.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class AecIfcPoint3D : AecIfcBase3D
    {
        public AecIfcPoint3D()
        {
        }
    }
}
