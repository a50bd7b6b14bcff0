

/*
 * A product that can only be wrapped around a native DAI object id. It attaches each appended
 * child object through GenerateDecomposition, with itself as the parent.
 */
using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;



namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwGenericObject.
	/// </summary>
	public class FwGenericObject : FwProductBase
	{
		#region FwGenericObjectの初期化
		public unsafe FwGenericObject( OdDAIObjectId* hOdProduct )
			:base( hOdProduct ){
		}
		#endregion

		#region メソッド
		internal override void AppendObject( FwObjectBase childObject )
		{
			// 戻り値は現時点で不要
			GenerateDecomposition( this, childObject ) ;
		}
		#endregion
	}
}
