/*
 * A storey-level spatial element that stores one elevation value and links building elements to
 * itself as their container. The id-based constructor adds nothing to the base. The named
 * constructor sets Placement and disposes the object if that throws.
 */
using System;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;


namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwBuildingStorey.
	/// </summary>
	public class FwBuildingStorey : FwSpatialElementBase
	{
		private double m_elevationHeight ;

		#region FwBuildingStoreyの初期化
		public unsafe FwBuildingStorey(OdDAIObjectId *hOdStorey)
			: base(hOdStorey)
		{
		}
		public FwBuildingStorey( ref String globalId, ref String name, ref FwPlacement placement )
			:base( ref globalId, ref name)
		{
			bool complete = false ;
			try{
				// placement
				Placement = placement ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}
		#endregion

		#region メソッド

		/// <summary>
		/// Only sets the element's Container to this storey; the storey keeps no list of the
		/// elements it contains.
		/// </summary>
		public void AddContainment( ref FwBuildingElementBase buildingElement )
		{
			// inverse -- auto set
			buildingElement.Container = this ;
		}
		#endregion


		#region プロパティ
		public double Elevation
		{
			get {
				return m_elevationHeight ;
			}
			set {
				m_elevationHeight = value ;
			}
		}
		#endregion

		private void Initialize()
		{
		}
		private void Destroy()
		{
		}
	}
}
