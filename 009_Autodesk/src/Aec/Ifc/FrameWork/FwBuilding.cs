/*
 * Holds a building's spatial data: a list of child spatial elements (its storeys), a
 * reference-height elevation, a terrain elevation and a postal address. It can be built from a
 * native DAI object id, or from a global id, name and placement. Both constructors run Initialize
 * after the base constructor and dispose the object if that step throws, so a half-built instance
 * is released at once. Dispose(true) disposes every non-null child in the list and empties it,
 * then calls OnDestroy, at most once per instance. The base dispose runs afterwards even if that
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwBuilding : FwSpatialElementBase
	{
		private	IList<FwSpatialElementBase>	m_buildingStoreys ;
		private double							m_elevationRefHeight ;
		private double							m_elevationTerrian ;
		private FwPostalAddress					m_address ;

		/// <summary>
		/// Guards Destroy and OnDestroy so that repeated Dispose(true) calls release the children
		/// only once.
		/// </summary>
		private bool							m_alreadyDisposed	= false ;


		#region FwBuildingの初期化

		public unsafe FwBuilding(OdDAIObjectId * hOdBuilding)
			: base(hOdBuilding)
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
		public FwBuilding( ref String globalId, ref String name, ref FwPlacement placement )
			:base( ref globalId, ref name)
		{
			bool complete = false ;
			try{
				Initialize() ;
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

		private void Destroy()
		{
			if (m_buildingStoreys != null)
			{
				foreach (FwSpatialElementBase storey in m_buildingStoreys)
				{
					if (storey != null)
					{
						storey.Dispose();
					}
				}
				m_buildingStoreys.Clear();
			}
			// Keeps this instance reachable until the loop over its children has finished.
			GC.KeepAlive(this);

		}


		#region プロパティ
		public	 IList<FwSpatialElementBase>	BuildingStoreys
		{
			get {
				return m_buildingStoreys ;
			}
			set {
				// Replaces the list reference without disposing the children of the old list;
				// Destroy disposes only the list held at dispose time.
				m_buildingStoreys = value ;
			}
		}


		public double ReferenceHeightElevation
		{
			get {
				return m_elevationRefHeight ;
			}
			set {
				m_elevationRefHeight = value ;
			}
		}
		public double TerrainElevation
		{
			get {
				return m_elevationTerrian ;
			}
			set {
				m_elevationTerrian = value ;
			}
		}

		public FwPostalAddress Address
		{
			get {
				return m_address ;
			}
			set {
				m_address = value ;
			}
		}


		#endregion

		protected override void OnInitialize()
		{
			base.OnInitialize();
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
		}


		private void Initialize()
		{
			// Both elevations start at -999 rather than 0, and a reader who gets them before
			// setting them sees -999.
			m_elevationRefHeight	= -999 ;
			m_elevationTerrian		= -999 ;
			m_buildingStoreys		= new List<FwSpatialElementBase>();
			m_address = null;
		}





		protected override void Dispose( [MarshalAsAttribute( UnmanagedType.U1 )] bool disposing)
		{
			if( disposing == true ){
				try
				{
					if (m_alreadyDisposed == false)
					{
						m_alreadyDisposed = true;
						Destroy();
						OnDestroy();
					}
				}
				finally
				{
					// Runs in finally so that the base releases its own state even if a child's
					// Dispose throws.
					base.Dispose(true);
				}
			}else{
				base.Dispose( false ) ;
			}
		}
	}
}
