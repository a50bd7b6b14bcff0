/*
 * Exports flexible ducts as IFC flow segments. It gives the base class its property-set key, the
 * IFC object and type entities, a flow-segment element and a duct segment type fixed to
 * FLEXIBLESEGMENT.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpDuctFlex : OpBldSrvMember
    {
        public static readonly string s_propIfcFlowSegment = "IfcFlowSegment";

        #region Overrides

        /// <summary>
        /// Returns the "IfcFlowSegment" key held in s_propIfcFlowSegment, for use by the base class
        /// that calls this override.
        /// </summary>
        protected override string IfcAttributePPSetString()
        {
            return OpDuctFlex.s_propIfcFlowSegment;
        }

        #endregion

        #region Constructors

        public OpDuctFlex(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
            IfcObjEnt = IFCMEPObjEnt.IfcFlowSegment;
            IfcTypeEnt = IFCMEPTypeEnt.IfcDuctSegmentType;
        }

        public OpDuctFlex(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWSEGMENT;
        }

        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            return new FwFlowSegment(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            // The predefined type ignores the style's contents; only the alternate name varies
            // between flexible duct types.
            return new FwDuctSegmentType(style.AlternateName, FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT);
        }
        #endregion
    }
}
