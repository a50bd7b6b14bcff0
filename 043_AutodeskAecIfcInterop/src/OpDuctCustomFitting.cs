/*
 * Exports a custom duct fitting as an IFC flow fitting with a user-defined duct fitting type.
 * IfcFlowFitting is reported as its attribute property set name.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;

using Autodesk.Aec.Ifc.Interop.res;


namespace Autodesk.Aec.Ifc.Interop
{
	internal class OpDuctCustomFitting : OpBldSrvMember
	{
		protected override string IfcAttributePPSetString()
		{
			return s_propIfcFlowFitting;
		}

		/// <summary>
		/// Returned by IfcAttributePPSetString as this object's property set name.
		/// </summary>
		public static readonly string s_propIfcFlowFitting = "IfcFlowFitting";

		/// <summary>
		/// Unlike the framework-product constructor, this one sets both the IFC object entity and
		/// the IFC type entity.
		/// </summary>
		public OpDuctCustomFitting(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
			ResName = AecIfcInteropCommon.FLOWFITTING;
			IfcObjEnt = IFCMEPObjEnt.IfcFlowFitting;
			IfcTypeEnt = IFCMEPTypeEnt.IfcDuctFittingType;
		}

		public OpDuctCustomFitting(Autodesk.Aec.Ifc.FrameWork.FwProductBase obj)
		: base(obj)
		{
			ResName = AecIfcInteropCommon.FLOWFITTING;
		}

		protected override Autodesk.Aec.Ifc.FrameWork.FwElementBase createFwObject(ref string strid, ref string strname)
		{
			return new Autodesk.Aec.Ifc.FrameWork.FwFlowFitting(ref strid, ref strname);
		}

		protected override FwStyleBase createFwTypeObject(DictionaryRecord style)
		{
			// Uses the alternate name, or the style name when the alternate name is null or empty;
			// for example, an empty alternate name and a style named X give X.
			string name = style.AlternateName;
			if (string.IsNullOrEmpty(name))
			{
				name = style.Name;
			}
			return new FwDuctFittingType(name, FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_USERDEFINED);
		}
	}
}
