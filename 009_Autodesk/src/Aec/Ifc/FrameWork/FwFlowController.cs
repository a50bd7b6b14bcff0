/*
 * A distribution-flow element with no members of its own beyond its two constructors.
 * FwElectricDistributionPoint builds on it.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowController.
	/// </summary>
	public class FwFlowController : FwDistributionFlowElement
	{
		#region FwFlowControllerの初期化

		internal unsafe FwFlowController(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwFlowController( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
