/*
 * A distribution-flow element subtype for treatment devices that carries no extra data. Its two
 * constructors forward either a native object id or a global id and name to the base.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowTreatmentDevice.
	/// </summary>
	public class FwFlowTreatmentDevice : FwDistributionFlowElement
	{
		#region FwFlowTreatmentDeviceの初期化

		internal unsafe FwFlowTreatmentDevice(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwFlowTreatmentDevice( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
