/*
 * A distribution-flow element subtype with no fields of its own. The internal constructor wraps a
 * native DAI object id, and the public one builds a new element from a global id and name.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwDistributionChamberElement.
	/// </summary>
	public class FwDistributionChamberElement : FwDistributionFlowElement
	{
		#region FwDistributionChamberElementの初期化

		internal unsafe FwDistributionChamberElement(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
		}
		public FwDistributionChamberElement( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
		}

		#endregion

		private void Initialize()
		{
		}
	}
}
