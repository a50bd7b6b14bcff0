/*
 * A flow terminal that adds no fields. It is built either from a native object id or from a global
 * id and name, both passed straight to the base.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFlowTerminal.
	/// </summary>
	public class FwFlowTerminal : FwDistributionFlowElement
	{
		#region FwFlowTerminalの初期化

		internal unsafe FwFlowTerminal(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwFlowTerminal( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
