/*
 * Exports pipe fittings as IFC flow fittings. The constructors set the resource name and IFC type
 * entity, and createFwObject supplies the flow-fitting element. createFwTypeObject converts the
 * pipe fitting style's type code into a pipe fitting predefined type, named by the style's
 * alternate name.
 */
using System;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpPipeFitting : OpFitting
    {
        #region Constructor

        public OpPipeFitting(ObjectId id, Matrix3d transformation) : base(id, transformation)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
            IfcTypeEnt = IFCMEPTypeEnt.IfcPipeFittingType;
        } 

        /// <summary>
        /// Leaves IfcTypeEnt unset and gives only the ResName.
        /// </summary>
        public OpPipeFitting(FwProductBase obj) : base(obj)
        {
            ResName = Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon.FLOWFITTING;
        }

        protected override FwElementBase createFwObject(ref string strid, ref string strname)
        {
            // Uses the same flow-fitting element as duct fittings; only the type object marks it
            // as a pipe fitting.
            return new FwFlowFitting(ref strid, ref strname);
        }

        protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            // This default covers the codes the switch does not list, such as 309 and 310.
            FwIfcPipeFittingTypeEnumVal val = FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_USERDEFINED;
            Autodesk.Aec.Building.Piping.DatabaseServices.PipeFittingStyle pipeStyle = style as Autodesk.Aec.Building.Piping.DatabaseServices.PipeFittingStyle;
            Autodesk.Aec.Building.DatabaseServices.Type type = pipeStyle.Type;
            // The code groups match the duct fitting mapping: for example, 300 gives BEND, 315
            // gives JUNCTION, 305 gives TRANSITION and 311 gives CONNECTOR.
            switch (type)
            {
                case (Autodesk.Aec.Building.DatabaseServices.Type)300: val = FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_BEND; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)301:
                case (Autodesk.Aec.Building.DatabaseServices.Type)302:
                case (Autodesk.Aec.Building.DatabaseServices.Type)303:
                case (Autodesk.Aec.Building.DatabaseServices.Type)304:
                case (Autodesk.Aec.Building.DatabaseServices.Type)315: val = FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_JUNCTION; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)305:
                case (Autodesk.Aec.Building.DatabaseServices.Type)306:
                case (Autodesk.Aec.Building.DatabaseServices.Type)307:
                case (Autodesk.Aec.Building.DatabaseServices.Type)312:
                case (Autodesk.Aec.Building.DatabaseServices.Type)313:
                case (Autodesk.Aec.Building.DatabaseServices.Type)314: val = FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_TRANSITION; break;
                case (Autodesk.Aec.Building.DatabaseServices.Type)308:
                case (Autodesk.Aec.Building.DatabaseServices.Type)311: val = FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_CONNECTOR; break;
                default: break;
            }
            // Used directly as the type name; an empty alternate name is passed on unchanged here,
            // unlike in OpPipeCustomFitting.
            string alternatename = style.AlternateName;
            return new FwPipeFittingType(alternatename, val);
        }
        #endregion
    }
}
