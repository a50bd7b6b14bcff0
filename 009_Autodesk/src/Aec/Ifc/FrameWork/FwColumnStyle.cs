/*
 * Describes a column style on top of FwStyleBase: a column type, an optional geometry
 * representation and a list of member style components that the style owns. Initialize runs in
 * both constructors, leaving an empty component list, a null geometry and
 * IsBoundaryForAutomaticSpaces set to false. Dispose(true) runs CleanUp once, which disposes the
 * geometry and each component, and then always calls the base Dispose. GenerateOdCustomPset builds
 * a custom property set named from ColumnStyle and hands it to GenerateOdPropertySet for the owner
 * id it receives.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;


// open design namespaces

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwColumnStyle : FwStyleBase
	{
		#region Fields

		public static readonly string s_customPsetName = "ColumnStyle";


		private IList<FwMemberStyleComponent> m_componentList;
		private FwGeometry m_geoRep;
		private enumColumnType m_columnType;
		private string m_name;
		private bool m_alreadyDisposed;

		#endregion // Fields

		#region Constructors

		unsafe internal FwColumnStyle(OdDAIObjectId* hOdType) :
			base(hOdType)
		{
			// The success flag tells the finally block whether Initialize completed. On failure
			// the base part is disposed, because the caller never gets a reference to dispose.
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

		public FwColumnStyle(ref string name, enumColumnType columnType) :
			base(ref name)
		{
			bool success = false;
			try
			{
				// The column type is set after Initialize, which leaves it untouched; the handle
				// constructor keeps the enum's default value.
				Initialize();
				m_columnType = columnType;
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Guarded so that a second Dispose(true) does not dispose the children again.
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
		public enumColumnType ColumnType
		{
			get { return m_columnType; }
			set { m_columnType = value; }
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
		/// The caller must not dispose the geometry or components separately, because they are
		/// disposed here. Null entries are tolerated, and the list is emptied rather than set to
		/// null.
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
			// Keeps this instance reachable until the method ends, so a finalizer cannot run while
			// cleanup is in progress.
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

			// KeyNote and Notes are added only when non-empty; IsBoundaryForAutomaticSpaces is
			// always added. As a result the set holds between one and three properties, in that
			// order.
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

			// The owner id passed in is returned, not a new id.
			return a_pOdOwnerId;
		}

		private void RetrieveCustomPset()
		{
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// The base Dispose sits in finally, so it runs even if disposing a component throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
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
