
/*
 * A generic element that stores one element-type enum, exposed through ElementType. Neither
 * constructor assigns it, so it holds the enum's zero value until it is set. Otherwise the element
 * behaves exactly as its base, built from a global id and name or from a native object id.
 */
using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;




namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwGenericElement.
	/// </summary>
	public class FwGenericElement : FwElementBase
	{
		#region プロパティ

		private enumGenericElementType	m_elementType ;
		#endregion

		#region FwGenericElementの初期化
		public FwGenericElement( ref string globalid, ref string name )
			: base( ref globalid, ref name )
		{
		}

		public unsafe FwGenericElement(OdDAIObjectId *hOdElement)
			: base(hOdElement)
		{
		}

		#endregion

		#region プロパティ
		public enumGenericElementType ElementType
		{
			get {	
				return m_elementType;	
			}
			set {	
				m_elementType = value;	
			}
		}
		#endregion

		#region メソッド

		private void Initialize()
		{
		}
		private void Destroy()
		{
		}
		#endregion
	}
}
