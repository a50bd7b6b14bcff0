using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A shape representation of a product (IfcShapeRepresentation): its identifier ("Body", "Axis" ...)
	/// and the geometry items that make it up.
	/// </summary>
	public class FwRepresentation : IDisposable
	{
		private readonly string m_identifier;
		private IList<FwGeometry> m_geometryList;

		public unsafe FwRepresentation(OdDAIObjectId* hOdRep)
		{
			m_identifier = string.Empty;
			m_geometryList = new List<FwGeometry>();
		}

		public FwRepresentation(string identifier)
		{
			m_identifier = identifier ?? string.Empty;
			m_geometryList = new List<FwGeometry>();
		}

		public string Identifier { get { return m_identifier; } }

		/// <summary>The CAD layer the representation is assigned to.</summary>
		public FwCadLayer Layer { get; set; }

		public IList<FwGeometry> GeometryList { get { return m_geometryList; } set { m_geometryList = value ?? new List<FwGeometry>(); } }

		public FwRepresentation Clone()
		{
			FwRepresentation copy = new FwRepresentation(m_identifier);
			foreach (FwGeometry geometry in m_geometryList)
				copy.m_geometryList.Add(geometry == null ? null : geometry.Clone());
			return copy;
		}

		public void Dispose()
		{
		}
	}
}
