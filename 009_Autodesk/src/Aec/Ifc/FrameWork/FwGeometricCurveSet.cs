using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork 
{
    /// <summary>
    /// In the current Ifc explorer,any entity with the express definition of 
    /// "IfcGeometricCurveSet" will be grouped by this class.
    /// </summary>
    public class FwGeometricCurveSet : FwGeometrySet
    {
        /// <summary>
        /// Hands the list to the base set unchanged; this class adds no members of its own.
        /// </summary>
        public FwGeometricCurveSet(IList<FwGeometry> geolist)
            : base(geolist)
        {
        }
    }
}
