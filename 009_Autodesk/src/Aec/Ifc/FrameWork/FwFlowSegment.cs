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
	/// Summary description for FwFlowSegment.
	/// </summary>
	public class FwFlowSegment : FwDistributionFlowElement
	{
		#region FwFlowSegmentの初期化

		/// <summary>
		/// Internal constructor that wraps an existing native segment handle. It adds no state of
		/// its own.
		/// </summary>
		internal unsafe FwFlowSegment(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		/// <summary>
		/// Creates a new segment. All behaviour is inherited from FwDistributionFlowElement.
		/// </summary>
		public FwFlowSegment( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
