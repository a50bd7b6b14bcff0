/*
 * An element assembly that records where it is assembled and its predefined type, as two enums
 * that start as kNOTDEFINED. Each constructor sets these two defaults inline rather than calling
 * Initialize, which holds the same assignments. A change to the defaults therefore has to be made
 * in all three places. If that step throws, the constructor disposes the object.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwElementAssembly.
	/// </summary>
	public class FwElementAssembly : FwElementBase
	{
		//Att	AssemblyPlace			: OPTIONAL IfcAssemblyPlaceEnum;

		private enumAssemblyPlace			m_assemblyPlace	;
		private enumElementAssemblyType	m_predefinedType ;

		


		#region FwElementAssemblyの初期化

		internal unsafe FwElementAssembly(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
			bool complete = false ;
			try{
				m_assemblyPlace		= enumAssemblyPlace .kNOTDEFINED;
				m_predefinedType	= enumElementAssemblyType.kNOTDEFINED ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}
		public FwElementAssembly( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
			bool complete = false ;
			try{
				m_assemblyPlace		= enumAssemblyPlace.kNOTDEFINED;
				m_predefinedType	= enumElementAssemblyType.kNOTDEFINED ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}

		#endregion

		#region プロパティ設定／取得
		/// <summary>
		/// Returns kNOTDEFINED until a value is assigned.
		/// </summary>
		public enumAssemblyPlace AssemblyPlaceOpt
		{
			get {
				return m_assemblyPlace ;
			}
			set {
				m_assemblyPlace = value ;
			}
		}
		/// <summary>
		/// Returns kNOTDEFINED until a value is assigned; both constructors set it the same way.
		/// </summary>
		public enumElementAssemblyType PredefinedType
		{
			get {
				return m_predefinedType ;
			}
			set {
				m_predefinedType = value ;
			}
		}
		#endregion

		private void Initialize()
		{
			m_assemblyPlace		= enumAssemblyPlace .kNOTDEFINED;
			m_predefinedType	= enumElementAssemblyType.kNOTDEFINED ;
		}
	}
}
