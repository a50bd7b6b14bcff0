/*
 * A flow controller that adds a distribution-point function enum and an optional user-defined
 * function label. Both constructors call Initialize after the base constructor, and dispose the
 * object if that throws. Initialize sets the label to an empty string and the enum to kNOTDEFINED.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwElectricDistributionPoint.
	/// </summary>
	public class FwElectricDistributionPoint : FwFlowController
	{
		#region プロパティ
		/// <summary>
		/// Empty rather than null after construction, but the property stores whatever is assigned,
		/// including null.
		/// </summary>
		private string							m_userDefinedFunction;				// OPTIONAL IfcLabel;
		private enumElectricDistributionPointFunction	m_distributionPointFunction;	// IfcElectricDistributionPointFunctionEnum;
		#endregion

		#region FwElectricDistributionPointの初期化

		internal unsafe FwElectricDistributionPoint(OdDAIObjectId *hOdHandle)
			: base(hOdHandle)
		{
			bool complete = false ;
			try{
				Initialize() ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}
		public FwElectricDistributionPoint( ref String globalId, ref String name )
			:base( ref globalId, ref name)
		{
			bool complete = false ;
			try{
				Initialize() ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}

		#endregion

		#region プロパティ

		public string UserDefinedFunctionOpt
		{
			get {	
				return m_userDefinedFunction;	
			}
			set {	
				m_userDefinedFunction = value;	
			}
		}
		/// <summary>
		/// Returns kNOTDEFINED until a value is assigned.
		/// </summary>
		public enumElectricDistributionPointFunction DistributionPointFunction
		{
			get {	
				return m_distributionPointFunction;	
			}
			set {	
				m_distributionPointFunction = value;	
			}
		}
		#endregion

		private void Initialize()
		{
			// Both constructors reach this, so the two fields always hold defined values once
			// construction succeeds.
			String o = String.Empty;
			m_userDefinedFunction		= o ;
			m_distributionPointFunction	= enumElectricDistributionPointFunction.kNOTDEFINED;
		}
	}
}
