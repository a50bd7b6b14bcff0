/*
 * Describes a window style: operation and construction types, frame, panels, materials, profile,
 * and sash and glass sizes. It is built from a native DAI id, or from a name with optional types,
 * frame and panels. Each constructor runs Initialize first, so the five-argument form overwrites
 * those defaults with the caller's values and keeps the caller's panel list itself. Dispose(true)
 * disposes the frame, materials, profile and every panel, and clears the panel list when it is
 * writable. GenerateOdCustomPset packs the key note, notes, boundary flag, wall-width flag and
 * sash and glass sizes into one property set written onto a native object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices ;


using Autodesk.Aec.Ifc.Common;

using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Summary description for FwWindowStyle.
	/// </summary>
	public class FwWindowStyle : FwStyleBase
	{
		/// <summary>
		/// Passed to Globals.GetDefaultCustomPsetName to name the custom property set when
		/// ExportAsPset is on.
		/// </summary>
		public static readonly string s_customPsetName = "WindowStyle" ;

		private FwProfile				m_profile ;

		private FwFrameWindow			m_frame ;
		private FwMaterialSelect		m_materials ;

		private enumWindowOperationType		m_operationType ;
		private enumWindowConstructionType	m_constructionType ;
		private bool							m_adjustToWallWidth ;
		private double							m_glassThickness ;
		private double							m_sashWidth ;
		private double							m_sashDepth ;

		/// <summary>
		/// Destroy disposes every panel in this list, so a list handed in through a constructor or
		/// setter has its panels disposed with this style.
		/// </summary>
		private IList<FwWindowPanel>		m_panels ;

		/// <summary>
		/// Initialize does not touch ParameterTakesPrecedence or Sizeable, so both start as false,
		/// the bool default.
		/// </summary>
		private	bool							m_bParameterTakesPrecedence ;
		private bool							m_bSizeable ;

		private bool							m_alreadyDisposed	= false ;

		#region FwWindowStyleの初期化

		internal unsafe FwWindowStyle( OdDAIObjectId* hOdStyle )
			: base( hOdStyle )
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

		//申請名、ウインドウ形式、ウインドウタイプ
		public FwWindowStyle( ref string name, ref enumWindowOperationType operationType, ref enumWindowConstructionType constructionType, ref FwFrameWindow frame, ref IList<FwWindowPanel> panels )
			: base( ref name )
		{
			bool complete = false ;
			try{
				Initialize() ;
				m_operationType = operationType;
				m_constructionType = constructionType ;
				m_frame = frame ;
				// Keeps the caller's list object; the empty list made by Initialize is dropped.
				m_panels = panels ;
				complete = true ;
			}finally{
				if( complete == false ){
					Dispose( true ) ;
				}
			}
		}

		public FwWindowStyle( ref string name )
			: base( ref name )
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

		private void Initialize()
		{
			m_operationType		= enumWindowOperationType.kNotDefined ;
			m_constructionType	= enumWindowConstructionType.kUndefined ;
			m_frame				= null ;
			m_panels			= new List<FwWindowPanel>() ;
			m_materials			= null ;
			m_profile			= null ;
			m_adjustToWallWidth = false ;
			m_glassThickness	= 0 ;
			m_sashDepth			= 0 ;
			m_sashWidth			= 0 ;

            // IsBoundaryForAutomaticSpaces is a base member; it starts false here and is always
            // written out by GenerateOdCustomPset.
            IsBoundaryForAutomaticSpaces = false;
		}

		#endregion

		private void Destroy()
		{
			{
				if( m_frame != null ){
					m_frame.Dispose() ;
					m_frame	= null ;
				}
			}
			{
				if( m_materials != null ){
					m_materials.Dispose() ;
					m_materials	= null ;
				}
			}
			{
				if( m_profile != null ){
					m_profile.Dispose();
					m_profile	= null ;
				}
			}
			{
				if( m_panels != null ){
					foreach( FwWindowPanel p in m_panels ){
						if( p != null ){
							p.Dispose() ;
						}
					}
					// A read-only list, such as an array passed as an IList, is left as it is
					// after its panels are disposed.
					if( !m_panels.IsReadOnly ) m_panels.Clear() ;
				}
			}
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Builds the custom property list and writes it onto the given native object, returning
		/// the same pointer. KeyNote and Notes are added as text only when non-empty. The boundary
		/// and wall-width flags are always added as booleans. Glass thickness, sash width and sash
		/// depth are always added as plain doubles, so zero values are exported too.
		/// </summary>
		private unsafe OdDAIObjectId* GenerateOdCustomPset(OdDAIObjectId* a )
		{
			// add custom property
			string psName = null ;
			if (Common.Globals.ExportAsPset)
			{
				psName = Common.Globals.GetDefaultCustomPsetName(s_customPsetName) ;
			}
			IList<FwProperty>	list	= new List<FwProperty>() ;

			string set ;
			{
				set = "KeyNote";
				if (!string.IsNullOrEmpty(base.KeyNote))
				{
					FwPropertySingleValue	o	= new FwPropertySingleValue( ref set );
					string	value	= base.KeyNote ;
					o.Value	= new FwValue( FwValue.enumSimpleValue.kIfcText, ref value ) ;
					list.Add( o ) ;
				}
			}

            {
                set = "IsBoundaryForAutomaticSpaces";
                FwPropertySingleValue o = new FwPropertySingleValue(ref set);
                o.Value = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, base.IsBoundaryForAutomaticSpaces);
                list.Add(o);
            }

            {
				set = "Notes";
				if (!string.IsNullOrEmpty(base.Notes))
				{
					FwPropertySingleValue o	= new FwPropertySingleValue( ref set );
					string	value	= base.Notes ;
					o.Value	= new FwValue( FwValue.enumSimpleValue.kIfcText, ref value ) ;
					list.Add( o ) ;
				}
			}
			{
				set = "AdjustToWallWidth";
				FwPropertySingleValue	o	= new FwPropertySingleValue( ref set ) ;
				bool	value	= m_adjustToWallWidth ;
				o.Value	= new FwValue( FwValue.enumSimpleValue.kIfcBoolean, value ) ;
				list.Add( o ) ;
			}
			{
				set = "GlassThickness";
				FwPropertySingleValue	o	= new FwPropertySingleValue( ref set ) ;
				double value	= m_glassThickness ;
				o.Value	= new FwValue( value ) ;
				list.Add( o ) ;
			}
			{
				set = "SashWidth";
				FwPropertySingleValue	o	= new FwPropertySingleValue( ref set ) ;
				double value	= m_sashWidth ;
				o.Value	= new FwValue( value ) ;
				list.Add( o ) ;
			}
			{
				set = "SashDepth";
				FwPropertySingleValue	o	= new FwPropertySingleValue( ref set ) ;
				double value	= m_sashDepth ;
				o.Value	= new FwValue( value ) ;
				list.Add( o ) ;
			}

			// A profile that has been set is not exported; only a warning is logged.
			if (m_profile != null)
			{
				// add profile information...
				AppLogger.LogWarning("Exporting door style profile is not supported.");
			}

			FwPropertySet	pset	= new FwPropertySet() ;
			pset.AddList( ref psName, list ) ;

			GC.KeepAlive( this ) ;
			//set CustomPset
			GenerateOdPropertySet( a, pset ) ;
			return a ;
		}

		#region プロパティ設定／取得

		public	bool	ParameterTakesPrecedence
		{
			get {
				return m_bParameterTakesPrecedence ;
			}
			set {
				m_bParameterTakesPrecedence = value ;
			}
		}
		public	bool	Sizeable
		{
			get {
				return m_bSizeable ;
			}
			set {
				m_bSizeable = value ;
			}
		}
		public enumWindowOperationType OperationType 
		{ 
			get{ return m_operationType ;}
			set{
				m_operationType = value ;
			}
		}
		public enumWindowConstructionType ConstructionType 
		{ 
			get{ return m_constructionType ;}
			set{
				m_constructionType = value ;
			}
		}
		public FwProfile Profile{
			get{
				return m_profile ;
			}
			set{
				m_profile = value ;
			}
		}
		/// <summary>
		/// Assigning a new frame does not dispose the old one; Destroy disposes only the frame held
		/// at dispose time, as with MaterialList and Profile.
		/// </summary>
		public FwFrameWindow WindowFrame{
			get{
				return m_frame ;
			}
			set{
				m_frame = value ;
			}
		}
		public IList<FwWindowPanel>  WindowPanels{
			get{
				return m_panels ;
			}
			set{
				m_panels = value ;
			}
		}
		public FwMaterialSelect MaterialList{
			get{
				return m_materials ;
			}
			set{
				m_materials = value ;
			}
		}

		public bool AdjustToWallWidth{
			get{return m_adjustToWallWidth ;}
			set{
				m_adjustToWallWidth = value ;
			}
		}

		public double GlassThickness{
			get{
				return m_glassThickness ;
			}
			set {
				m_glassThickness = value ;
			}
		}

		public double SashWidth{
			get{
				return m_sashWidth ;
			}
			set {
				m_sashWidth = value ;
			}
		}
		public double SashDepth{
			get{
				return m_sashDepth ;
			}
			set {
				m_sashDepth = value ;
			}
		}

		#endregion

		#region メソッド(インポート系)
		public static FwWindowStyle TestImport()
		{
			return null;
		}

		#endregion

		protected override void Dispose( [MarshalAsAttribute( UnmanagedType.U1 )] bool disposing)
		{
			if( disposing == true ){
				try{
					// Destroy runs before the flag is set, so if Destroy throws, a later
					// Dispose(true) tries it again; the base dispose runs from finally either way.
					if(!m_alreadyDisposed)
					{
						Destroy();
						m_alreadyDisposed = true ;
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
