

/*
 * An element component with no state of its own. Its internal constructor wraps a native object
 * id, and its public one takes a global id and name.
 */
using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;




namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for DiscreteAccessory.
	/// </summary>
	public class FwDiscreteAccessory : FwElementComponentBase
	{
		#region DiscreteAccessoryの初期化
				internal unsafe FwDiscreteAccessory( OdDAIObjectId* hOdHandle )
			:base( hOdHandle ){
		}
		public FwDiscreteAccessory( ref string globalId, ref string name )
			:base( ref globalId, ref name ){
		}
		#endregion

        private void Initialize()
        {
        }
	}
}
