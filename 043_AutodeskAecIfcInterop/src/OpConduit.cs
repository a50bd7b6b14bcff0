/*
 * Maps a conduit run to an IFC flow segment. Its type object is a cable carrier segment type
 * predefined as a conduit segment. Only the constructor that takes an object id and a transform
 * also sets the IFC type entity.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;

using Autodesk.Aec.Ifc.Interop.res;


namespace Autodesk.Aec.Ifc.Interop
{
	internal class OpConduit : OpSegment
	{
		public OpConduit(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
			ResName = AecIfcInteropCommon.FLOWSEGMENT;
			IfcTypeEnt = IFCMEPTypeEnt.IfcCableCarrierSegmentType;
		}

		public OpConduit(Autodesk.Aec.Ifc.FrameWork.FwProductBase obj)
		: base(obj)
		{
			ResName = AecIfcInteropCommon.FLOWSEGMENT;
		}

		protected override Autodesk.Aec.Ifc.FrameWork.FwElementBase createFwObject(ref string strid, ref string strname)
		{
			return new Autodesk.Aec.Ifc.FrameWork.FwFlowSegment(ref strid, ref strname);
		}

		/// <summary>
		/// The type name is the style's alternate name as it stands, with no fallback to the style
		/// name.
		/// </summary>
		protected override FwStyleBase createFwTypeObject(DictionaryRecord style)
		{
			return new FwCableCarrierSegmentType(style.AlternateName,
				FwIfcCableCarrierSegmentTypeEnumVal.kIfcCONDUITSEGMENT);
		}
	}
}
