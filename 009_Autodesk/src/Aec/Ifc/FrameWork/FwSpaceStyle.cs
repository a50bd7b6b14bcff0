namespace Autodesk.Aec.Ifc.FrameWork
{
	///<summary>
	/// Describes the format of a space style component. 
	///</summary>
	public class FwSpaceStyle : FwStyleBase
	{
		#region member
		/// <summary>
		/// Null until a caller assigns a list; the constructors reset it explicitly.
		/// </summary>
		private FwListDefinition m_spaceNames;
        /// <summary>
        /// Area, length, width and offset values keep the default of zero unless set. Nothing here
        /// checks that a minimum stays below its target or maximum.
        /// </summary>
        private double m_targetArea;
        private double m_minArea;
        private double m_maxArea;
        private double m_targetLength;
        private double m_minLength;
        private double m_maxLength;
        private double m_targetWidth;
        private double m_minWidth;
        private double m_maxWidth;
        private double m_netOffset;
        private double m_usableOffset;
        private double m_grossOffset;
        private string m_floorMaterial;
        private string m_ceilingMaterial;
        private Autodesk.Aec.Ifc.BRep.enumSpaceType m_spaceType;
		#endregion

		#region Constructor
		
		/// <summary>
		/// Constructs a space style instance from an already created OwnerHistory, e.g. by the DAI query
		/// </summary>
		/// <remarks>This is shared among all IFC products that end up in the same FwEntity object, so can't be represented as a component.</remarks>
		/// <param name="hOdType">The IFC space type from which the style should be build.</param>
		unsafe internal FwSpaceStyle(OdDAIObjectId* hOdType)
			: base (hOdType)
		{
			// Disposes the base if construction fails, so a half-built style does not hold on to
			// the native handle.
			bool bConstructed = false;
			try
			{
				m_spaceNames = null;
				m_spaceType = Autodesk.Aec.Ifc.BRep.enumSpaceType.kUndefined;
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Constructs a space style instance with the given name.
		/// </summary>
		/// <param name="name">The name of the space style.</param>
		public FwSpaceStyle(ref string name)
			: base(ref name)
		{
			// Matches the handle constructor; space names start as null and the space type as
			// kUndefined.
			bool bConstructed = false;
			try
			{
				m_spaceNames = null;
				m_spaceType = Autodesk.Aec.Ifc.BRep.enumSpaceType.kUndefined;
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}
		
		#endregion

		#region Dispose
		private bool m_alreadyDisposed = false;

		/// <summary>
		/// Owns no disposable members; the flag only records that dispose has already run.
		/// </summary>
		private void ReleaseResources()
		{
			if (!m_alreadyDisposed)
			{
				m_alreadyDisposed = true;
			}
		}

		/// <summary>
		/// The explicit path and the finalizer path both end in base disposal; the try/finally
		/// keeps the base call even if releasing throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion

        #region Properties
        /// <summary>
        /// Provides the list of names to be used for the space, the first should be on the top in order of preference.
        /// </summary>
        public FwListDefinition SpaceNames
        {
            get { return m_spaceNames; }
            set { m_spaceNames = value; }
        }

        public double TargetArea
        {
            get { return m_targetArea; }
            set { m_targetArea = value; }
        }

        public double MinArea
        {
            get { return m_minArea; }
            set { m_minArea = value; }
        }

        public double MaxArea
        {
            get { return m_maxArea; }
            set { m_maxArea = value; }
        }

        public double TargetLength
        {
            get { return m_targetLength; }
            set { m_targetLength = value; }
        }

        public double MinLength
        {
            get { return m_minLength; }
            set { m_minLength = value; }
        }

        public double MaxLength
        {
            get { return m_maxLength; }
            set { m_maxLength = value; }
        }

        public double TargetWidth
        {
            get { return m_targetWidth; }
            set { m_targetWidth = value; }
        }

        public double MinWidth
        {
            get { return m_minWidth; }
            set { m_minWidth = value; }
        }

        public double MaxWidth
        {
            get { return m_maxWidth; }
            set { m_maxWidth = value; }
        }

        public double NetOffset
        {
            get { return m_netOffset; }
            set { m_netOffset = value; }
        }

        public double UsableOffset
        {
            get { return m_usableOffset; }
            set { m_usableOffset = value; }
        }

        public double GrossOffset
        {
            get { return m_grossOffset; }
            set { m_grossOffset = value; }
        }

        public string FloorMaterial
        {
            get { return m_floorMaterial; }
            set { m_floorMaterial = value; }
        }

        public string CeilingMaterial
        {
            get { return m_ceilingMaterial; }
            set { m_ceilingMaterial = value; }
        }

        public Autodesk.Aec.Ifc.BRep.enumSpaceType SpaceType
        {
            get { return m_spaceType; }
            set { m_spaceType = value; }
        }
		#endregion

		#region Utility
		/// <summary>
		/// Does the same reset as the constructors, which set these fields directly instead of
		/// calling it.
		/// </summary>
		private void Initialize()
		{
			m_spaceNames = null;
			m_spaceType = Autodesk.Aec.Ifc.BRep.enumSpaceType.kUndefined;
		}

		private void Destroy()
		{
		}
		#endregion
	}
}
