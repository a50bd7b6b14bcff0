/*
 * A distribution-flow element subtype for storage devices with no state of its own. It can be
 * wrapped around a native DAI object id or created from a global id and name.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowStorageDevice.
	/// </summary>
	public class FwFlowStorageDevice : FwDistributionFlowElement
	{
		#region FwFlowStorageDeviceの初期化

		internal unsafe FwFlowStorageDevice(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwFlowStorageDevice( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
