/*
 * Exports custom pipe fittings as IFC flow fittings. It supplies the property-set key, the IFC
 * entities, a flow-fitting element and a user-defined pipe fitting type.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpPipeCustomFitting : OpBldSrvMember
    {
        public static readonly string s_propIfcFlowFitting = "IfcFlowFitting";

        #region Overrides

        protected override string IfcAttributePPSetString()
        {
            // Returns "IfcFlowFitting" from s_propIfcFlowFitting as this class's property-set key
            // for the base class.
            return OpPipeCustomFitting.s_propIfcFlowFitting;
        }

        #endregion

        #region Constructor

        public OpPipeCustomFitting(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
            IfcObjEnt = IFCMEPObjEnt.IfcFlowFitting;
            IfcTypeEnt = IFCMEPTypeEnt.IfcPipeFittingType;
        }

        public OpPipeCustomFitting(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
        }

        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            return new FwFlowFitting(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            string strAlternateName = style.AlternateName;
            // A null or empty alternate name falls back to the style name, so a style with no
            // alternate name still yields a named type.
            if (string.IsNullOrEmpty(strAlternateName))
            {
                strAlternateName = style.Name;
            }
            // Unlike OpPipeFitting, no style code is read; the predefined type is always
            // USERDEFINED.
            return new FwPipeFittingType(strAlternateName, FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_USERDEFINED);
        }
        #endregion
    }
}
