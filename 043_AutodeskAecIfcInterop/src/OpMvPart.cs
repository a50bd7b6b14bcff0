/*
 * Exports multi-view parts through the shared base class, tagging each type object it creates with
 * the part's subtype.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpMvPart : OpMultiViewPartBase
    {
        #region Constructor

        public OpMvPart(ObjectId id, Matrix3d transformation)
            : base(id, transformation)
        {
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            FwStyleBase objFwStyle = base.createFwTypeObject(style);
            if (objFwStyle != null)
            {
                // The base may return null; only a style that was actually created gets
                // PartSubType as its element type.
                objFwStyle.ElementType = PartSubType;
            }
            return objFwStyle;
        }
        #endregion
    }
}
