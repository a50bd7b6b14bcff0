using System;
using Autodesk.Aec.DatabaseServices;

using AecPropertyData5Lib;
using OdPropertyData;
using OdPs;
using OdDa;

using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.FrameWork.OdGeometry;
using Autodesk.Aec.Ifc.FrameWork.OdLine;
using OdDgn4abmLib;
using Autodesk.Aec.Ifc.FrameWork.OdSurface;
using Autodesk.Aec.Ifc.FrameWork.OdMaterial;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwEnergyConversionDevice.
	/// </summary>
	public class FwEnergyConversionDevice : FwDistributionFlowElement
	{
		#region FwEnergyConversionDeviceの初期化

		/// <summary>
		/// Internal constructor that wraps an existing native handle. Everything else is inherited
		/// from FwDistributionFlowElement.
		/// </summary>
		internal unsafe FwEnergyConversionDevice(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		/// <summary>
		/// Creates a new device. This type has no extra state to initialize or dispose.
		/// </summary>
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
