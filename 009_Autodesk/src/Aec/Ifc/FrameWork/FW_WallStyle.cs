using System;
using System.Collections.Generic;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    ///<summary>
    /// Representation of a wall layer representation containing meta information about 
	/// the layer priority and the layer's edge function within the material layer set 
	/// usage. Both item is used for representation geometry generation of walls. 
    ///</summary>
    public class FwWallComponent : FwMaterialLayer
	{
        /// <summary>
        /// Set to zero on initialization but not exposed by any member shown.
        /// </summary>
        private double m_StartElevationOffset;

        #region Constructor

        /// <summary>
        /// Constructs a wall component instance from an already created MaterialLayer, e.g. by the DAI query
        /// </summary>
        /// <param name="hOdMatLayer">The IFC material layer from which the component should be build.</param>
        unsafe public FwWallComponent(OdDAIObjectId* hOdMatLayer)
            :base(hOdMatLayer)
        {
            // If OnInitialize throws, the base is disposed so the native material layer handle is
            // released.
            bool bConstructed = false;
            try
            {
                OnInitialize();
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

		public FwWallComponent(ref FwMaterial material)
            : base(material)
		{
			bool bConstructed = false;
			try
			{
				OnInitialize();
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

        #region Properties
        /// <summary>
        /// The <c>Priority</c> describes the order of the material layers in ascending order. The higher the
        /// number, the lower the priority. The priority describes the sequence of material layers, if one of the material layers
        /// overrides geometry of the previous material layer. For example, a volume assigned with priority of 0 would override
        /// any material layer with priority 1.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// The profile of the layer may be extended beyond the absolute position of the layer with this value. For example, this parameter would be zero if the layer stops at the centerline of the wall, and would be the wall's thickness divided by 2.0 if the layer  extends to the outside of the wall.
        /// </summary>
        public double EdgeOffset { get; set; }

        /// <summary>
        /// The function describes the edge functionality within the material layer set usage.
        /// </summary>
        public int Function { get; set; }

		/// <summary>
		/// Wraps base generation so failures come out as an object exception with code 2002 naming
		/// this class.
		/// </summary>
		public override void Generate()
		{
			object[] aobj;
			// The warning count is taken before generation so the finally block can tell whether
			// new warnings were logged.
			int count = Common.AppLogger.GetMessageStackWarningCount();
			try
            {
                base.Generate();
            }
			catch (FwException ex)
			{
				AppLogger.LogException(ex);
				object[] args = new object[1];
				args[0] = "FwWallComponent";
				// The original FwException is logged first because the new exception does not wrap
				// it.
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, args);
			}
			finally
			{
				// Runs on success and on failure, so a summary warning (code 2005) is added
				// whenever any warning appeared during generation.
				if (count != Common.AppLogger.GetMessageStackWarningCount())
				{
					aobj = new object[1];
					aobj[0] = "FwWallComponent";
					Common.AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, aobj));
				}
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Utility
		/// <summary>
		/// Resets priority, edge offset, start offset and function to zero; being public, it also
		/// wipes values a caller has already set.
		/// </summary>
		public void OnInitialize()
        {
            Priority = 0;
            EdgeOffset = 0.0;
            m_StartElevationOffset = 0.0;
            Function = 0;
        }
		#endregion
	}

	///<summary>
	/// Describes the format of a wall style component. 
	///</summary>
	public class FwWallStyle : FwStyleBase
	{
		#region constants
		public const string s_customPsetName = "WallStyle";
		#endregion

		#region member
		private FwProfile m_profile;
		private enumWallType m_wallType;
		private bool m_adjustToWallWidth;
		private double m_doorStopDepth;
		private FwMaterialSelect m_layeredComponents;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructs a wall style instance from an already created OwnerHistory, e.g. by the DAI query
		/// </summary>
		/// <remarks>This is shared among all IFC products that end up in the same FwEntity object, so can't be represented as a component.</remarks>
		/// <param name="hOdStyle">The IFC wall type from which the style should be build.</param>
		unsafe internal FwWallStyle(OdDAIObjectId* hOdStyle)
            :base (hOdStyle)
		{
			// Disposes the base when Initialize throws, so the caller never receives a half-built
			// wall style.
			bool bConstructed = false;
			try
			{
				Initialize();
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
		/// Constructs a wall style instance, usually before exporting a wall style
		/// </summary>
		/// <param name="name">The name of the wall type</param>
		/// <param name="wallType">The type of wall style</param>
		public FwWallStyle(ref string name, ref enumWallType wallType)
            :base(ref name)
		{
			bool bConstructed = false;
			try
			{
				Initialize();
				// Assigned after Initialize, which resets the wall type to kUndefined.
				m_wallType = wallType;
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
		/// The guard keeps Destroy from disposing the profile and layer components twice.
		/// </summary>
		private void ReleaseResources()
		{
			if (!m_alreadyDisposed)
			{
				// dispose the components
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		/// <summary>
		/// Members are released only on an explicit dispose; the base is always disposed.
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
		/// Defines the shape of the wall (IfcWallType entity). It can be used to differentiate between several types of walls, such as straight, curved, or tapering walls.
		/// </summary>
		public enumWallType WallType
		{
			get
			{
				return m_wallType;
			}
			set
			{
				m_wallType = value;
			}
		}
		
		/// <summary>
		/// Listing of all usages of materials and the associated priority, that defined the constructive assembly of the wall object. This may include e.g. core, interface, render, structure, insulation, membrane, or coating layers.
		/// </summary>
		/// <remarks>This is optional as ether a layer set or a profile can be used to specify the dimensions of walls.</remarks>
		public FwMaterialSelect LayeredComponents
		{
			get
			{
				return m_layeredComponents;
			}
			// Once the current layer set has a native IFC handle, the assignment is refused with
			// warning 2006 and the old value is kept. The new value is not disposed, so the caller
			// still owns it.
			set
			{
				FwMaterialSelect oldLayerList = m_layeredComponents;

				if(oldLayerList != null && oldLayerList.HasOdIfcHandle())
				{
					object[] args = new object[2] { "FwWallStyle", "LayeredComponents"};
					AppLogger.LogWarning(Utils.GetMessageFromCode(2006, args));
					GC.KeepAlive(this);
				}
				else
				{
					m_layeredComponents = value;
				}
			}
		}

		/// <summary>
		/// The profile, which is swept to form the geometric representation.
		/// </summary>
		/// <remarks>This is optional as ether a layer set or a profile can be used to specify the dimensions of walls.</remarks>
		public FwProfile Profile
		{
			get
			{
				return m_profile;
			}
			set
			{
				m_profile = value;
			}
		}
		#endregion

		#region Utility
		/// <summary>
		/// Goes through the LayeredComponents setter; on a new instance the old value is null, so
		/// the assignment always succeeds here.
		/// </summary>
		private void Initialize()
		{
			m_wallType = enumWallType.kUndefined;
			m_profile = null;
			LayeredComponents = null;
            IsBoundaryForAutomaticSpaces = false;
		}

		/// <summary>
		/// The wall style owns and disposes its profile and layer set, so these objects must not be
		/// shared with another owner.
		/// </summary>
		private void Destroy()
		{
			if (m_profile != null)
			{
				m_profile.Dispose();
				m_profile = null;
			}

			if (m_layeredComponents != null)
			{
				m_layeredComponents.Dispose();
				m_layeredComponents = null;
			}
		}
		#endregion

		#region Custom properties, not part of the IFC schema
		/// <summary>
		/// Writes key note, notes and the space-boundary flag to the custom pset and returns the
		/// handle it was given. Empty text values are skipped, and the boolean is always written.
		/// </summary>
		unsafe private OdDAIObjectId* GenerateOdCustomPset(OdDAIObjectId* hTypeOwner)
		{
			string sPropName = null;
			FwPropertySingleValue prop;
			string sTemp = null;

            sPropName = null;
            sTemp = null;

            FwPropertySet set = new FwPropertySet();

            string sPsetName = Common.Globals.GetDefaultCustomPsetName(s_customPsetName);
            IList<FwProperty> list = new List<FwProperty>();

            //Key note
			sPropName = null;
            if (!String.IsNullOrEmpty(KeyNote))
            {
                sPropName = "KeyNote";
                prop = new FwPropertySingleValue(ref sPropName);
				sTemp = KeyNote;
				prop.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref sTemp);
                list.Add(prop);
            }
            //Is Space Boundary
            sPropName = "IsBoundaryForAutomaticSpaces";
            prop = new FwPropertySingleValue(ref sPropName);
            prop.Value = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, IsBoundaryForAutomaticSpaces);
            list.Add(prop);

            //Notes
            if (!String.IsNullOrEmpty(Notes))
            {
                sPropName = "Notes";
                prop = new FwPropertySingleValue(ref sPropName);
				sTemp = Notes;
				prop.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref sTemp);
                list.Add(prop);
            }

            // A wall profile is not exported; only a warning is logged and the pset is still
            // produced.
            if (m_profile != null)
            {
                AppLogger.LogWarning("Exporting Wall style profile is not supported.");
            }

			set.AddList(ref sPsetName, list);
			GC.KeepAlive(this);
			
			GenerateOdPropertySet(hTypeOwner, set);
			
			return hTypeOwner;
		}
		#endregion
	}
}
