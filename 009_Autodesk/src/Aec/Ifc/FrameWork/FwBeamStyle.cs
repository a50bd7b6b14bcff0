/*
 * Describes a beam style on top of FwStyleBase: a beam type, an optional geometry representation
 * and a list of member style components. Both constructors run Initialize, so the component list
 * starts empty and IsBoundaryForAutomaticSpaces starts false. The style owns its geometry and
 * components, and Dispose(true) goes through CleanUp and Destroy to dispose them once before the
 * base class releases its part. GenerateOdCustomPset packs KeyNote, IsBoundaryForAutomaticSpaces
 * and Notes into one custom property set and passes it to GenerateOdPropertySet for the given
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


// open design namespaces

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwBeamStyle : FwStyleBase
	{
		#region Fields

		/// <summary>
		/// Base name given to Globals.GetDefaultCustomPsetName to get the custom property set's
		/// name.
		/// </summary>
		public static readonly string s_customPsetName = "BeamStyle";

		private IList<FwMemberStyleComponent> m_componentList;
		private FwGeometry m_geoRep;
		private enumBeamType m_beamType;
		private string m_name;

		private bool m_alreadyDisposed;

		#endregion // Fields

		#region Constructors

		unsafe internal FwBeamStyle(OdDAIObjectId* hOdType) :
			base(hOdType)
		{
			// If Initialize throws, the half-built object never reaches the caller, so the finally
			// block disposes it here; base.Dispose(true) is called directly and skips this class's
			// CleanUp.
			bool success = false;
			try
			{
				Initialize();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public FwBeamStyle(ref string name, enumBeamType beamType) :
			base(ref name)
		{
			bool success = false;
			try
			{
				Initialize();
				m_beamType = beamType;
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The flag means that repeated Dispose(true) calls dispose the geometry and components
		/// only the first time.
		/// </summary>
		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		public IList<FwMemberStyleComponent> ComponentList
		{
			get { return m_componentList; }
			set { m_componentList = value; }
		}
		public enumBeamType BeamType
		{
			get { return m_beamType; }
			set { m_beamType = value; }
		}
		public FwGeometry GeoRep
		{
			get { return m_geoRep; }
			set { m_geoRep = value; }
		}

		private void Initialize()
		{
			m_geoRep = null;
			IsBoundaryForAutomaticSpaces = false;
			m_componentList = new List<FwMemberStyleComponent>();
			m_name = String.Empty;
		}

		/// <summary>
		/// Acts on what is held at dispose time: null list entries are skipped, and the list is
		/// cleared but kept. A geometry or list that was replaced earlier through a setter is not
		/// reached.
		/// </summary>
		private void Destroy()
		{
			FwGeometry geoRep = m_geoRep;
			if (geoRep != null)
			{
				((IDisposable)geoRep).Dispose();
				m_geoRep = null;
			}
			IList<FwMemberStyleComponent> componentList = m_componentList;
			if (componentList != null)
			{
				foreach (FwMemberStyleComponent componentElement in componentList)
				{
					if (componentElement != null)
					{
						((IDisposable)componentElement).Dispose();
					}
				}
				m_componentList.Clear();
			}
			GC.KeepAlive(this);
		}

		unsafe private OdDAIObjectId* GenerateOdCustomPset(OdDAIObjectId* a_pOdOwnerId)
		{
			string customPsetName = null;
			string name = null;
			string value = null;

			FwPropertySet propertySet = new FwPropertySet();

			customPsetName = Autodesk.Aec.Ifc.Common.Globals.GetDefaultCustomPsetName(s_customPsetName);

			IList<FwProperty> valueList = new List<FwProperty>();

			name = null;
			value = null;

			// Properties are added in the order KeyNote, IsBoundaryForAutomaticSpaces, Notes. The
			// two text properties are added only when non-empty, and the boolean is always added.
			// Example: with KeyNote empty and Notes "x", the set holds
			// IsBoundaryForAutomaticSpaces and then Notes.
			if (!String.IsNullOrEmpty(KeyNote))
			{
				name = @"KeyNote";
                FwPropertySingleValue _property_0 = new FwPropertySingleValue(ref name);
				value = KeyNote;
                _property_0.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref value);
                valueList.Add(_property_0);
			}
			name = @"IsBoundaryForAutomaticSpaces";
            FwPropertySingleValue _property_1 = new FwPropertySingleValue(ref name);
			_property_1.Value = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, IsBoundaryForAutomaticSpaces);
            valueList.Add(_property_1);
			if (!String.IsNullOrEmpty(Notes))
			{
				name = @"Notes";
                FwPropertySingleValue _property_2 = new FwPropertySingleValue(ref name);
				value = Notes;
                _property_2.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref value);
                valueList.Add(_property_2);
			}


			propertySet.AddList(ref customPsetName, valueList);
			GC.KeepAlive(this);
			GenerateOdPropertySet(a_pOdOwnerId, propertySet);

            return a_pOdOwnerId;
		}
		#endregion

		#region IDisposable
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// CleanUp runs inside try so the base still releases its state when a child's
				// Dispose throws. With disposing false, only the base is called, because managed
				// children must not be touched during finalization.
				try
				{
					CleanUp();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion // IDisposable
	}
}
