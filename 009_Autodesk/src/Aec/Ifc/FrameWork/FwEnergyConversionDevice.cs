/*
 * A distribution-flow element subtype with no extra state. One constructor wraps an existing
 * native object id, and the other creates a new element from a global id and name.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwEnergyConversionDevice.
	/// </summary>
	public class FwEnergyConversionDevice : FwDistributionFlowElement
	{
		#region FwEnergyConversionDeviceの初期化

		internal unsafe FwEnergyConversionDevice(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwEnergyConversionDevice( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
