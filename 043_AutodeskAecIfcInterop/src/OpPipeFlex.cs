/*
 * Exports flexible pipes as IFC flow segments. It supplies the property-set key, the IFC object
 * and type entities, a flow-segment element and a pipe segment type fixed to FLEXIBLESEGMENT.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpPipeFlex : OpBldSrvMember
    {
        public static readonly string s_propIfcFlowSegment = "IfcFlowSegment";

        #region Overrides

        protected override string IfcAttributePPSetString()
        {
            // Gives the base class "IfcFlowSegment" as the property-set key, the same value
            // OpDuctFlex uses.
            return OpPipeFlex.s_propIfcFlowSegment;
        }

        #endregion
        #region Constructors

        public OpPipeFlex(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
            IfcObjEnt = IFCMEPObjEnt.IfcFlowSegment;
            IfcTypeEnt = IFCMEPTypeEnt.IfcPipeSegmentType;
        }

        public OpPipeFlex(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
        }

        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            return new FwFlowSegment(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            // The style contributes only its alternate name; the predefined value does not depend
            // on the style.
            return new FwPipeSegmentType(style.AlternateName, FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_FLEXIBLESEGMENT);
        }
        #endregion
    }
}
