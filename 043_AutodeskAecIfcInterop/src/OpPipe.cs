/*
 * Exports rigid pipes as IFC flow segments. The pipe segment type's predefined value is always
 * RIGIDSEGMENT, and its name is the style's alternate name.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpPipe : OpSegment
    {
        #region Constructors
        /// <summary>
        /// IfcTypeEnt is set here but not in the FwProductBase constructor below.
        /// </summary>
        public OpPipe(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
            IfcTypeEnt = IFCMEPTypeEnt.IfcPipeSegmentType;
        }

        public OpPipe(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
        }

        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            // Shares the flow-segment element with OpPipeFlex; rigid and flexible pipes differ
            // only in the type object.
            return new FwFlowSegment(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            return new FwPipeSegmentType(style.AlternateName, FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_RIGIDSEGMENT);
        }
        #endregion
    }
}
