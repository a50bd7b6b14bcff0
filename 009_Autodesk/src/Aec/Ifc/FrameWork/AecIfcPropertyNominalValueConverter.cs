
/*
 * Holds one static unmanaged pointer field; the constructor does nothing.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class AecIfcPropertyNominalValueConverter
    {
        static unsafe IBSE.std.gj* m_pValueTypeMap;
        public AecIfcPropertyNominalValueConverter()
        {
        }
    }
}
