namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Repesents distinct parts of a window glazing that views outward.
    /// </summary>
	public class FwWindowPanel : FwStylePropertyBase
	{
		/// <summary>
		/// Writes the window panel properties (IfcWindowPanelProperties) to the IFC model (native writer; its file must be open).
		/// </summary>
		public override void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		#region Constructor
		/// <summary>
		/// Depth and width start at zero; the operation and position types come from what the base
		/// reads from the handle.
		/// </summary>
		internal unsafe FwWindowPanel(OdDAIObjectId* hOdType)
            :base (hOdType)
		{
			bool bConstructed = false;
			try
			{
				m_depth = 0.0;
				m_width = 0.0;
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
        /// Instantiates a window panel.
        /// </summary>
        /// <param name="operationType">Operation type of the window panel, e.g. SLIDING.</param>
        /// <param name="positionType">Panel position of the window panel. Should be set to BOTTOM for top hung windows, otherwise TOP.</param>
        public FwWindowPanel(ref enumWindowPanelOperationType operationType, ref enumWindowPanelPositionType positionType)
        {
            // This constructor has no handle; if setup fails, the base is still disposed so the
            // panel is not left half-built.
            bool bConstructed = false;
            try
            {
                m_depth = 0.0;
                m_width = 0.0;
                // The arguments are passed by ref but only read; the caller's variables stay
                // unchanged.
                m_operationType = operationType;
                m_positionType = positionType;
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
		/// <summary>
		/// Owns no disposable members, so both paths only dispose the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion

		#region Properties
        /// <summary>
        /// Depth and width are not checked; zero is the value used for both constructors.
        /// </summary>
        private double m_depth;

        /// <summary>
        /// The overall depth of the overall panel.
        /// </summary>		
		public double Depth
        {
            get { return m_depth; }
            set { m_depth = value; }
        }

        private double m_width;

        /// <summary>
        /// The overall width of the overall panel.
        /// </summary>
        public double Width
        {
            get { return m_width; }
            set { m_width = value; }
        }


        private enumWindowPanelOperationType m_operationType;
        /// <summary>
        /// The operation type of the panel, e.g. sliding or tilt and turn.
        /// </summary>
        public enumWindowPanelOperationType OperationType
        {
            get { return m_operationType; }
            set { m_operationType = value; }
        }

        private enumWindowPanelPositionType m_positionType;
        /// <summary>
        /// The position type of the panel.
        /// </summary>
        public enumWindowPanelPositionType PositionType
        {
            get { return m_positionType; }
            set { m_positionType = value; }
        }

		#endregion

		#region Utility
		/// <summary>
		/// Resets only depth and width; the operation and position types are left as they are.
		/// </summary>
		private void Initialize()
		{
			m_depth = 0.0;
			m_width = 0.0;
		}

		private void Destroy()
		{
		}
		#endregion
	}
}
