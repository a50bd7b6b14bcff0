/*
 * A flow segment with nothing beyond its base. An internal constructor wraps a native object id,
 * and a public one takes a global id and name.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowSegment.
	/// </summary>
	public class FwFlowSegment : FwDistributionFlowElement
	{
		#region FwFlowSegmentの初期化

		internal unsafe FwFlowSegment(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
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
