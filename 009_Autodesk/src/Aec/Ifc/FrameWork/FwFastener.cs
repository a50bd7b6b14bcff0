

/*
 * A fastener component with no members beyond two constructors: one wraps a native object id, and
 * one takes a global id and name.
 */
using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;




namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwFastener.
	/// </summary>
	public class FwFastener : FwElementComponentBase
	{
		#region FwFastenerの初期化

		internal unsafe FwFastener( OdDAIObjectId* hOdHandle )
			:base( hOdHandle ){
		}
		public FwFastener( ref string globalId, ref string name )
			:base( ref globalId, ref name ){
		}

		#endregion

        private void Initialize()
        {
        }
	}
}
