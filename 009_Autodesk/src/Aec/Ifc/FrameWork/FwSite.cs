/*
 * Holds a site's spatial data: the buildings on it, a reference elevation, address strings, a land
 * title, and a reference latitude and longitude stored as four-integer arrays. Both constructors
 * run Initialize to create the empty building list and zeroed arrays and to blank every string,
 * and they dispose the object if that throws. The Latitude and Longitude setters check the array
 * against four rules before storing it, and only a successful set raises HasGeographicLocation.
 * GetRepresentationPriority ranks a representation by the kinds of geometry in it. Dispose(true)
 * disposes every building at most once, before the base dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;


namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwSite : FwSpatialElementBase
	{
		/// <summary>
		/// Destroy disposes each building in this list, so the site owns the buildings it holds.
		/// </summary>
		private IList<FwBuilding>		m_buildings ;
		/// <summary>
		/// Starts at -999 from Initialize, and callers see -999 until they set it.
		/// </summary>
		private double					m_refElevation ;
		private String					m_interalLocation ;  		//att InternalLocation	: OPTIONAL IfcLabel;
		private String			m_siteAddress ;
		private String			m_postalBox ;
		private String			m_town ;
		private String			m_region ;
		private String			m_postalCode ;
		private String			m_country ;

		private String			m_landTitleNumber ;

		/// <summary>
		/// Four entries each, all set to 0 by Initialize; the setters keep the caller's array
		/// itself, not a copy, so later writes to that array are not checked.
		/// </summary>
		int[]					m_refLatitude ;
		int[] 					m_refLongitude ;

		/// <summary>
		/// False after Initialize; it becomes true once Latitude or Longitude is set successfully,
		/// and nothing here sets it back to false.
		/// </summary>
		private bool			m_hasGeographicLocation ;
		/// <summary>
		/// Guards Destroy and OnDestroy so that the buildings are disposed only once.
		/// </summary>
		private bool							m_alreadyDisposed = false ;
		#region FwSiteの初期化

		public unsafe FwSite(OdDAIObjectId *hOdSite)
			: base(hOdSite)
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
		public FwSite( ref String globalId, ref String name, ref FwPlacement placement )
			: base( ref globalId, ref name )
		{
			bool complete = false ;
			try{
				Initialize() ;
				Placement = placement ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}

		#endregion

		#region プロパティ設定／取得
		public IList<FwBuilding>  Buildings
		{
			get {
				return m_buildings ;
			}
			set {
				// Replaces the list reference without disposing the old buildings; Destroy
				// disposes only the list held at dispose time.
				m_buildings = value ;
			}
		}
		public double ReferenceElevation
		{
			get {
				return m_refElevation ;
			}
			set {
				m_refElevation = value ;
			}
		}
		public String InternalLocation
		{
			get {
				return m_interalLocation ;
			}
			set {
				m_interalLocation = value ;
			}
		}

		// アドレス情報
		public String SiteAddress
		{
			get { return m_siteAddress; }
			set { m_siteAddress = value; }
		}
		// アドレス情報
		public String PostalBox
		{
			get { return m_postalBox; }
			set {
				m_postalBox = value;
			}
		}
		// アドレス情報
		public String Town
		{
			get { return m_town; }
			set { m_town = value; }
		}
		// アドレス情報
		public String PostalCode
		{
			get { return m_postalCode; }
			set { m_postalCode = value; }
		}
		// アドレス情報
		public String Region
		{
			get { return m_region; }
			set { m_region = value; }
		}
		// アドレス情報
		public String Country
		{
			get { return m_country; }
			set { m_country = value; }
		}

		/// <summary>
		/// 緯度情報。
		/// 必ずarray.Length == 4
		/// array[0]は -360 < x <= 360
		/// array[1], array[2]は -60 < x <= 60
		/// array[0]が正ならarray[1], array[2]は0以上、そうでなければ0以下
		/// </summary>
		public int[] Latitude
		{
			get{
				return m_refLatitude ;
			}
			set {
				// The length check runs first; a null array throws NullReferenceException here
				// rather than FwDataException.
				if (value.Length != 4)
				{
					throw new FwDataException(4001, "FwSite", "Latitude not of correct dimension");
				}
				// Degrees must lie in (-360, 360]; for example, 360 passes and -360 throws.
				int degree = value[0];
				if (degree > 360 || degree <= -360 )
				{
					throw new FwDataException(4001, "FwSite", "Latitude not meeting WR1 requirement");
				}
				
				// Minutes and seconds must each lie in (-60, 60]; for example, 60 passes and -60
				// throws.
				int minute = value[1];
				if (minute > 60 || minute <= -60)
				{
					throw new FwDataException(4001, "FwSite", "Latitude not meeting WR2 requirement");
				}
				int second = value[2];
				if (second > 60 || second <= -60)
				{
					throw new FwDataException(4001, "FwSite", "Latitude not meeting WR3 requirement");
				}
				//wr4
				if (degree > 0)
				{
					// Sign rule: with positive degrees, minutes and seconds must be 0 or more;
					// with zero or negative degrees, they must be 0 or less. For example, {45, 30,
					// 10, 0} passes and {-45, 30, 0, 0} throws. {0, 5, 0, 0} also throws, because
					// zero degrees takes the non-positive branch.
					if (minute < 0 || second < 0)
					{
						throw new FwDataException(4001, "FwSite", "Latitude not meeting WR4 requirement");
					}
				}
				else
				{
					if (minute > 0 || second > 0)
					{
						throw new FwDataException(4001, "FwSite", "Latitude not meeting WR4 requirement");
					}

				}

				// value[3] is stored without any check; the field and flag change only after all
				// four rules pass, so a throw leaves the previous value in place.
				m_refLatitude = value;
				m_hasGeographicLocation = true ;
			}
		}
		/// <summary>
		/// 経度情報。
		/// 必ずarray.Length == 4
		/// array[0]は -360 < x <= 360
		/// array[1], array[2]は -60 < x <= 60
		/// array[0]が正ならarray[1], array[2]は0以上、そうでなければ0以下
		/// </summary>
		public int[] Longitude
		{
			get{
				return m_refLongitude;
			}
			// Applies the same four checks as the Latitude setter, with Longitude in the messages;
			// for example, {-120, -15, -5, 0} passes every rule.
			set {
				if (value.Length != 4)
				{
					throw new FwDataException(4001, "FwSite", "Longitude not of correct dimension");
				}
				int degree = value[0];
				if (degree > 360 || degree <= -360)
				{
					throw new FwDataException(4001, "FwSite", "Longitude not meeting WR1 requirement");
				}
				
				int minute = value[1];
				if (minute > 60 || minute <= -60)
				{
					throw new FwDataException(4001, "FwSite", "Longitude not meeting WR2 requirement");
				}
				int second = value[2];
				if (second > 60 || second <= -60)
				{
					throw new FwDataException(4001, "FwSite", "Longitude not meeting WR3 requirement");
				}
				//wr4
				if (degree > 0)
				{
					if (minute < 0 || second < 0)
					{
						throw new FwDataException(4001, "FwSite", "Longitude not meeting WR4 requirement");
					}
				}
				else
				{
					if (minute > 0 || second > 0)
					{
						throw new FwDataException(4001, "FwSite", "Longitude not meeting WR4 requirement");
					}

				}

				m_refLongitude = value;
				m_hasGeographicLocation = true ;
			}
		}

		/// <summary>
		/// Read-only; it reports whether either coordinate setter has succeeded since construction.
		/// </summary>
		public bool HasGeographicLocation
		{
			get {
				return m_hasGeographicLocation ;
			}
		}
		public String LandTitle
		{
			get {
				return m_landTitleNumber ;
			}
			set {
				m_landTitleNumber = value ;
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

		/// <summary>
		/// With no geometry the result is LowestPriority + 100. Otherwise each geometry in turn may
		/// overwrite priority, so the last geometry that sets a value decides the result. Polyline,
		/// polygon, circle and kNull give 1, a 3D curve segment gives 2 and a 2D one gives 3. A
		/// mapped reference curve takes the recursive priority of its mapped representation, and
		/// every other kind leaves the value unchanged. For example, [polyline, 3D curve segment]
		/// gives 2, [3D curve segment, polyline] gives 1, and [arc] gives LowestPriority + 100.
		/// </summary>
		protected override int GetRepresentationPriority( FwRepresentation rep )
		{
			if( rep.GeometryList.Count == 0 ){
				GC.KeepAlive(this);
				return LowestPriority + 100 ;
			}
			int	priority	= LowestPriority + 100;
			foreach( FwGeometry g in rep.GeometryList ){
				switch( g.GeometryType ){
				case enumGeometryType.kPolyline:
					priority	= 1 ;
					break ;
				case enumGeometryType.kPolygon:
					priority	= 1 ;
					break ;
				case enumGeometryType.kCurveSegment2d:
					break ;
				case enumGeometryType.kBSplineCurveSegment2d:
					break ;
				case enumGeometryType.kArc2d:
					break ;
				case enumGeometryType.kCircle2d:
					priority	= 1 ;
					break ;
				case enumGeometryType.kEllipse2d:
					break ;
				case enumGeometryType.kBox2d:
					break ;
				case enumGeometryType.kGrid2d:
					break ;
				case enumGeometryType.kIndexedPolygon2d:
					break ;
				case enumGeometryType.kVertex2d:
					break ;
				case enumGeometryType.kReferenceCurve2d:
				{
					// A kReferenceCurve2d geometry is read as a mapped geometry, and its source
					// map's representation is ranked by a recursive call whose result replaces
					// priority.
					FwMappedGeometry	rg	= g as FwMappedGeometry ;
					FwRepresentationMap	rm	= rg.MappingSource ;
					priority	= GetRepresentationPriority( rm.MappedRepresentation ) ;
					break ;
				}
				case enumGeometryType.kCompositeCurveSegment2d:
					break ;
				case enumGeometryType.kCurveSegment:
				{
					// 3dのCurveもあるからね
					if( g.Dim == 3 ){
						// A Dim other than 2 or 3 leaves priority unchanged.
						priority	= 2 ;
					}else if( g.Dim == 2 ){
						priority = 3;
					}
					
					break ;
				}
				case enumGeometryType.kNull:
					priority	= 1 ;
					break ;
				}
			}
			GC.KeepAlive(this);
			return priority ;
		}

		#region メソッド

		private void Initialize()
		{
			// The coordinate arrays come from new int[4], so they are already zero; lat and
			// m_refLatitude refer to the same array.
			m_buildings			= new List<FwBuilding>();
			int[] lat			= new int[4] ;
			m_refLatitude		= lat;
			m_refLongitude		= new int[4];
			m_refElevation		= -999;
			m_interalLocation	= "";
			m_siteAddress		= "";
			m_postalBox			= "";
			m_town				= "";
			m_region			= "";
			m_postalCode		= "";
			m_country			= "";
			m_landTitleNumber	= "";

			lat[0] = 0;
			m_refLatitude[1] = 0;
			m_refLatitude[2] = 0;
			m_refLatitude[3] = 0;
			m_refLongitude[0] = 0;
			m_refLongitude[1] = 0;
			m_refLongitude[2] = 0;
			m_refLongitude[3] = 0;
			// Initialize clears the flag last, so a freshly built site reports no geographic
			// location, even though both arrays exist and hold zeros.
			m_hasGeographicLocation = false ;
		}

		private void Destroy()
		{
			// Disposes each non-null building and then empties the list, so the site no longer
			// refers to the disposed objects.
			if (m_buildings != null)
			{
				foreach (FwBuilding current in m_buildings)
				{
					if (current != null)
					{
						current.Dispose();
					}
				}
				m_buildings.Clear();
			}
			GC.KeepAlive(this);
		}
		#endregion

		protected override void Dispose( [MarshalAsAttribute( UnmanagedType.U1 )] bool disposing )
		{
			if( disposing == true ){
				try{
					if (m_alreadyDisposed == false)
					{
						// Set before Destroy, so if Destroy throws, a later Dispose(true) does not
						// retry it; the base dispose still runs from finally.
						m_alreadyDisposed = true ;
						Destroy();
						OnDestroy();
					}
				}finally{
					base.Dispose( true ) ;
				}
			}else{
				base.Dispose( false ) ;
			}
		}
	}
}
