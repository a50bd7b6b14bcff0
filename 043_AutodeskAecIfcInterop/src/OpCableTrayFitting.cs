/*
 * Maps a cable tray fitting to an IFC flow fitting whose type object is a cable carrier fitting
 * type. The predefined type is picked from the kind recorded on the fitting style.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;

using Autodesk.Aec.Ifc.Interop.res;


namespace Autodesk.Aec.Ifc.Interop
{
	internal class OpCableTrayFitting : OpFitting
	{
		/// <summary>
		/// Used with a database object and its transform; unlike the other constructor, it also
		/// sets the IFC type entity.
		/// </summary>
		public OpCableTrayFitting(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
			ResName = AecIfcInteropCommon.FLOWFITTING;
			IfcTypeEnt = IFCMEPTypeEnt.IfcCableCarrierFittingType;
		}

		public OpCableTrayFitting(Autodesk.Aec.Ifc.FrameWork.FwProductBase obj)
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
			// Starts as user-defined, so any style kind not listed in the switch keeps this value.
			FwIfcCableCarrierFittingTypeEnumVal predefinedType = FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_USERDEFINED;

			// Expects a cable tray fitting style here; the cast result is used directly to read
			// the fitting kind.
			CableTrayFittingStyle fittingStyle = style as CableTrayFittingStyle;
			Autodesk.Aec.Building.DatabaseServices.Type aecbPredefinedType = fittingStyle.Type;
			// Bend, Reducer, Cross and Tee each map to one IFC value; for example, a style of kind
			// Tee yields kIfcTEE.
			switch (aecbPredefinedType)
			{
				case (Autodesk.Aec.Building.DatabaseServices.Type.Bend):
					predefinedType = FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_BEND;
					break;
				case (Autodesk.Aec.Building.DatabaseServices.Type.Reducer):
					predefinedType = FwIfcCableCarrierFittingTypeEnumVal.kIfcREDUCER;
					break;
				case (Autodesk.Aec.Building.DatabaseServices.Type.Cross):
					predefinedType = FwIfcCableCarrierFittingTypeEnumVal.kIfcCROSS;
					break;
				case (Autodesk.Aec.Building.DatabaseServices.Type.Tee):
					predefinedType = FwIfcCableCarrierFittingTypeEnumVal.kIfcTEE;
					break;
			}

			// The alternate name is used as it stands, with no fallback to the style name.
			string fwName = style.AlternateName;

			return new FwCableCarrierFittingType(fwName, predefinedType);
		}
	}
}
