/*
 * Exports duct fittings as IFC flow fittings. The constructors set the resource name and IFC type
 * entity, and createFwObject supplies the flow-fitting element. createFwTypeObject turns the
 * fitting style's type code into a duct fitting predefined type, paired with the style's alternate
 * name.
 */
using System;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpDuctFitting : OpFitting
    {
        #region Constructor

        /// <summary>
        /// Only this constructor sets IfcTypeEnt; the FwProductBase constructor below sets just
        /// ResName.
        /// </summary>
        public OpDuctFitting(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
            IfcTypeEnt = IFCMEPTypeEnt.IfcDuctFittingType;
        }

        public OpDuctFitting(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
        }

        /// <summary>
        /// Every duct fitting becomes a generic flow-fitting element; only the type object carries
        /// the duct-specific detail.
        /// </summary>
        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            return new FwFlowFitting(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            // Starts as USERDEFINED, so any code the switch does not list, such as 309 or 310,
            // keeps that value through the default branch.
            FwIfcDuctFittingTypeEnumVal val = FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_USERDEFINED;
            Autodesk.Aec.Building.Hvac.DatabaseServices.DuctFittingStyle ductStyle = style as Autodesk.Aec.Building.Hvac.DatabaseServices.DuctFittingStyle;
            Autodesk.Aec.Building.DatabaseServices.Type type = ductStyle.Type;
            // Case labels fall through in groups, so for example code 302 yields JUNCTION and code
            // 313 yields TRANSITION.
            switch (type)
            {
                case (Autodesk.Aec.Building.DatabaseServices.Type)300: val = FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_BEND; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)301:
                case (Autodesk.Aec.Building.DatabaseServices.Type)302:
                case (Autodesk.Aec.Building.DatabaseServices.Type)303:
                case (Autodesk.Aec.Building.DatabaseServices.Type)304:
                case (Autodesk.Aec.Building.DatabaseServices.Type)315: val = FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_JUNCTION; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)305:
                case (Autodesk.Aec.Building.DatabaseServices.Type)306:
                case (Autodesk.Aec.Building.DatabaseServices.Type)307:
                case (Autodesk.Aec.Building.DatabaseServices.Type)312:
                case (Autodesk.Aec.Building.DatabaseServices.Type)313:
                case (Autodesk.Aec.Building.DatabaseServices.Type)314: val = FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_TRANSITION; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)308:
                case (Autodesk.Aec.Building.DatabaseServices.Type)311: val = FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_CONNECTOR; break;
                default: break;
            }
            // The alternate name is used as is, with no fallback to the style name as in
            // OpPipeCustomFitting.
            string alternatename = style.AlternateName;
            return new FwDuctFittingType(alternatename, val);
        }
        #endregion
    }
}
