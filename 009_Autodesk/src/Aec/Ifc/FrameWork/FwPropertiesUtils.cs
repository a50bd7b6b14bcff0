using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.IFC.InterchangeLayer;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Holds no state or members.
    /// </summary>
    public class FwPropertiesUtils
    {
        public FwPropertiesUtils() { }
    }
}
