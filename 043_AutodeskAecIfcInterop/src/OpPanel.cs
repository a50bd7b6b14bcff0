/*
 * Exports an electrical panel as an IFC electric distribution point with a user-defined
 * distribution function and no type object. Connectivity is cached the same way as for devices.
 * For each wire at each panel connector, every object on that wire other than the panel is added
 * to the shared connectivity map with that connector's flow type.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Ifc.FrameWork;

using Autodesk.Aec.Ifc.Interop.res;


namespace Autodesk.Aec.Ifc.Interop
{
	internal class OpPanel : OpBldSrvMember
	{
		protected override string IfcAttributePPSetString()
		{
			return s_propIfcElectricDistributionPoint;
		}

		/// <summary>
		/// Returned by IfcAttributePPSetString as this object's property set name.
		/// </summary>
		public static readonly string s_propIfcElectricDistributionPoint = "IfcElectricDistributionPoint";

		public OpPanel(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
			IfcObjEnt = IFCMEPObjEnt.IfcElectricDistributionPoint;
			ResName = AecIfcInteropCommon.ELECTRICDISTRIBUTIONPOINT;
		}

		/// <summary>
		/// Unlike the id-based constructor, this one sets neither the object entity nor the
		/// resource name.
		/// </summary>
		public OpPanel(Autodesk.Aec.Ifc.FrameWork.FwProductBase obj)
		:base(obj)
		{
		}

		protected override FwElementBase createFwObject(ref string strid, ref string strname)
		{
			FwElectricDistributionPoint fwObj = new FwElectricDistributionPoint(ref strid, ref strname);
			// Every exported panel gets the user-defined distribution function; nothing on the
			// panel is read to choose it.
			fwObj.DistributionPointFunction = enumElectricDistributionPointFunction.kUSERDEFINED;

			return fwObj;
		}

		protected override FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
		{
			// Panels build no IFC type object from their style.
			return null;
		}

		protected override void CacheConnectivities(Member aecbObj, bool toBeExported)
		{
			// Expects a panel; the cast result is used directly to reach its connection
			// components.
			Panel panel = aecbObj as Panel;
			foreach (ConnectionComponentMember ccMem in panel.ConnectionComponentMembers)
			{
				foreach (ObjectId id in panel.GetObjectsAtConnectionComponent(ccMem))
				{
					Wire wire = id.GetObject(OpenMode.ForRead) as Wire;
					foreach (ObjectId objId in wire.ConnectedObjects.ObjectIds)
					{
						// Skipping the panel's own id keeps it from being linked to itself through
						// its own wires.
						if (objId != aecbObj.Id)
						{
							OpMapMepConnectivities.GetInstance().Add(aecbObj.ObjectId, objId, ccMem.FlowType, toBeExported);
						}
					}
				}
			}
		}
	}
}
