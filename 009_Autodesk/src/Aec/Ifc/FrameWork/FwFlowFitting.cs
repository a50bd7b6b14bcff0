/*
 * A flow-fitting element with no data of its own. It is created either around a native DAI object
 * id or from a new global id and name.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowFitting.
	/// </summary>
	public class FwFlowFitting : FwDistributionFlowElement
	{
		#region FwFlowFittingの初期化

		internal unsafe FwFlowFitting(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwFlowFitting( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
