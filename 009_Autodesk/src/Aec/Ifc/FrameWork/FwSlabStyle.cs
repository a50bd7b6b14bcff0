using System;
using System.Collections.Generic;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwSlabStyle : FwStyleBase
	{
		public readonly static string s_customPsetName = "SlabStyle"; 

		private FwMaterialSelect m_LayerList;
		private FwProfile m_profile;
		private enumSlabType m_slabType;
		private IList<FwRepresentationMap> m_repMaps;

		#region Constructor
		/// <summary>
		/// Constructs a Slab style instance from an already created OwnerHistory, e.g. by the DAI query
		/// </summary>
		/// <param name="hOdType">The IFC SlabType from which the style should be build.</param>
		unsafe internal FwSlabStyle(OdDAIObjectId* hOdType)
			: base(hOdType)
		{
			// The flag stays false if Initialize throws, so the finally block disposes the base
			// part before the exception leaves the constructor; no caller ever gets a reference to
			// clean up.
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
		/// Constructs a Slab style instance, usually before exporting a Slab style
		/// </summary>
		/// <param name="name">The name of the Slab Type</param>
		/// <param name="slabType">The type of Slab style</param>
		public FwSlabStyle(ref string name, ref enumSlabType slabType)
			: base(ref name)
		{
			// Same guard as the handle constructor: the base is disposed only when construction
			// did not reach the end.
			bool bConstructed = false;
			try
			{
				Initialize();
				// Assigned after Initialize, which resets the slab type to kUndefined; swapping
				// the two lines would lose the caller's value.
				m_slabType = slabType;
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
		/// The flag makes repeated Dispose calls release the owned profile, layer list and maps
		/// only once.
		/// </summary>
		private void ReleaseResources()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		/// <summary>
		/// Owned members are released only on an explicit dispose; the finalizer path goes straight
		/// to the base, because those members may already have been finalized.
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
					// In a finally block so the base is disposed even when releasing a member
					// throws.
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
		/// A material specification providing the material layering of a slab.
		/// </summary>
		/// <remarks>This is optional as ether a layer set or a profile can be used to specify the dimensions of slabs.
		/// A similar group of mutually exclusive attributes is the <see cref="RepresentationMaps"/>.
		/// </remarks>
		public FwMaterialSelect LayerList
		{
			get
			{
				return m_LayerList;
			}
			set
			{
				m_LayerList = value;
			}
		}
		/// <summary>
		/// Defines the slab type which is referenced by the slab occurrences (IfcSlab entities).
		/// It can be used to differentiate between several types of slabs, such as floors, roof slabs or landings.
		/// </summary>
		public enumSlabType SlabType
		{
			get
			{
				return m_slabType;
			}
			set
			{
				m_slabType = value;
			}
		}
		/// <summary>
		/// Representation of the Slab by 2D or 3D representation shape geometry
		/// </summary>
		/// <remarks>
		/// The slab will be represented by the geometry provided in the mapped representation.
		/// This is optional as ether a layer set or a profile can be used to specify the dimensions of slabs.
		/// A similar group of mutually exclusive attributes is the <see cref="LayerList"/>.
		/// </remarks>
		public IList <FwRepresentationMap> RepresentationMaps
		{
			get
			{
				return m_repMaps;
			}
			set
			{
				m_repMaps = value;
			}
		}
		/// <summary>
		/// The profile, which is swept to form the geometric representation and which also defined specific properties for this profile type.
		/// </summary>
		/// <remarks>
		/// This is optional as ether a layer set or a profile can be used to specify the dimensions of slabs.
		/// </remarks>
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
		/// Shared by both constructors; space-boundary export defaults to off.
		/// </summary>
		private void Initialize()
		{
			m_slabType = enumSlabType.kUndefined;
			m_profile = null;
			m_repMaps = new List <FwRepresentationMap> ();
			m_LayerList = null;
            IsBoundaryForAutomaticSpaces = false;
        }

		/// <summary>
		/// The style owns its profile, layer list and representation maps and disposes them, so
		/// they must not be shared with another style that also disposes them.
		/// </summary>
		private void Destroy()
		{
			if (m_profile != null)
			{
				m_profile.Dispose();
				m_profile = null;
			}

		   if (m_LayerList != null)
			{
				m_LayerList.Dispose();
				m_LayerList = null;
			}

			if (m_repMaps != null)
			{
				foreach (var repMap in m_repMaps)
				{
					if (repMap != null)
						repMap.Dispose();
				}
				// The list is cleared rather than set to null, so RepresentationMaps stays
				// non-null after disposal unless a caller assigned null.
				m_repMaps.Clear();
			}
			// Keeps this object reachable until the native resources above are released.
			GC.KeepAlive(this);
		}
		#endregion

		#region Custom properties, not part of the IFC schema
		/// <summary>
		/// Writes key note, notes and the space-boundary flag as a custom property set on the given
		/// type and returns the same handle. Empty or null key notes and notes are left out, while
		/// the boolean flag is always written.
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

            // A profile is not exported; only a warning is logged and the property set is still
            // written.
            if(m_profile != null)
            {
                AppLogger.LogWarning("Exporting Slab style profile is not supported.");
            }

			set.AddList(ref sPsetName, list);
			// Keeps this instance alive while the property set built from its values is still in
			// use.
			GC.KeepAlive(this);

			GenerateOdPropertySet(hTypeOwner, set);

			return hTypeOwner;
	    }
		#endregion
	}
}
