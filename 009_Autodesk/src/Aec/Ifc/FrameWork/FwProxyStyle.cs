/*
 * A style for building-element proxies that holds a proxy-type enum, starting at kNOTDEFINED, and
 * a list-definition reference that starts null and is not exposed by any property. Both
 * constructors reset these two fields inside a try block and dispose the object if that throws.
 * Dispose(true) only sets m_alreadyDisposed before passing on to the base, so the class releases
 * nothing of its own.
 */
using System;
using System.Runtime.InteropServices ;


using Autodesk.Aec.Ifc.Common;

using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwProxyStyle.
	/// </summary>
	public class FwProxyStyle : FwStyleBase
	{
		#region プロパティ
		/// <summary>
		/// Starts null in both constructors and in Initialize; no property here reads or writes it.
		/// </summary>
		private FwListDefinition					m_ProxyNames = null;
		
		private enumBuildingElementProxyType	m_ProxyType = enumBuildingElementProxyType.kNOTDEFINED;

		#endregion

		#region フィールド
		/// <summary>
		/// Set on the first Dispose(true); it is checked only to avoid setting it twice, and the
		/// base dispose runs on every call.
		/// </summary>
		private bool							m_alreadyDisposed = false ;
		#endregion

		#region FwProxyStyleの初期化
		public unsafe FwProxyStyle( OdDAIObjectId* hOdType )
			: base( hOdType )
		{
			bool complete = false ;
			try{
				m_ProxyNames = null;
				m_ProxyType = enumBuildingElementProxyType.kNOTDEFINED;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}
		public FwProxyStyle( ref String name )
			:base( ref name )
		{
			bool complete = false ;
			try{
				m_ProxyNames = null;
				m_ProxyType = enumBuildingElementProxyType.kNOTDEFINED;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}

		#endregion

		#region BuildingElementProxyStyleのプロパティ設定／取得
		public enumBuildingElementProxyType ProxyType
		{
			get {	
				return m_ProxyType;	
			}
			set {	
				m_ProxyType = value;	
			}
		}

		#endregion

		#region メソッド

		private void Initialize()
		{
			m_ProxyNames = null ;
			m_ProxyType	= enumBuildingElementProxyType.kNOTDEFINED;
		}
		private void Destroy()
		{
		}
		#endregion

		protected override void Dispose( [MarshalAsAttribute( UnmanagedType.U1 )] bool disposing)
		{
			if( disposing == true ){
				try{
					if(!m_alreadyDisposed)
					{
						m_alreadyDisposed = true ;
					}
				}finally{
					// Runs in finally, so the base dispose always follows, even on a repeated
					// call.
					base.Dispose( true ) ;
				}
			}else{
				// The false path goes straight to the base without touching this class's flag.
				base.Dispose( false ) ;
			}
		}
	}
}
