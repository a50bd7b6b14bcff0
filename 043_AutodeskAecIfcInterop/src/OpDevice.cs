/*
 * Exports an electrical device as a multi-view part. It records which objects the device reaches
 * through wires and names its IFC type and user-defined function after its style. Connectivity is
 * gathered per connection component, per wire at that component and per object on that wire, and
 * stored in the shared connectivity map. Both names use the style's alternate name, or the style
 * name when the alternate name is null or empty.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Customized;

using Autodesk.Aec.Ifc.Interop.res;


using AecInterop = Autodesk.Aec.Ifc.Interop;


namespace Autodesk.Aec.Ifc.Interop
{
	internal class OpDevice : OpMultiViewPartBase
	{
		public OpDevice(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
		}

		/// <summary>
		/// Each object a wire connects is recorded with the flow type of the device connector that
		/// wire sits on. The device's own id is skipped, so the device is never linked to itself.
		/// </summary>
		protected override void CacheConnectivities(Member aecbObj, bool toBeExported)
		{
			Device device = aecbObj as Device;
			foreach (ConnectionComponentMember ccMem in device.ConnectionComponentMembers)
			{
				foreach (ObjectId id in device.GetObjectsAtConnectionComponent(ccMem))
				{
					Wire wire = id.GetObject(OpenMode.ForRead) as Wire;
					foreach (ObjectId objId in wire.ConnectedObjects.ObjectIds)
					{
						if (objId != aecbObj.Id)
						{
							Autodesk.Aec.Ifc.Interop.OpMapMepConnectivities.GetInstance().Add(aecbObj.ObjectId, objId, ccMem.FlowType, toBeExported);
						}
					}
				}
			}
		}

		protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
		{
			// The base builds the type first; the element type is set only on a non-null result,
			// and a null is returned unchanged.
			FwStyleBase fwStyleBase = base.createFwTypeObject(style);
			string name = style.AlternateName;
			if (string.IsNullOrEmpty(name))
			{
				name = style.Name;
			}

			if (null != fwStyleBase)
			{
				fwStyleBase.ElementType = name;
			}

			return fwStyleBase;
		}

		protected override string getUserDefinedFunctionOpt()
		{
			// Falls back to the base result when the object is not a member or its style is not a
			// dictionary record.
			Member mepObj = AcadObjectId.GetObject(OpenMode.ForRead) as Member;
			if (null == mepObj)
			{
				return base.getUserDefinedFunctionOpt();
			}

			Autodesk.Aec.Building.DatabaseServices.DictionaryRecord dr = mepObj.StyleId.GetObject(OpenMode.ForRead) as Autodesk.Aec.Building.DatabaseServices.DictionaryRecord;
			if (null == dr)
			{
				return base.getUserDefinedFunctionOpt();
			}

			string name = dr.AlternateName;
			if (string.IsNullOrEmpty(name))
			{
				name = dr.Name;
			}

			return name;
		}
	}
}
