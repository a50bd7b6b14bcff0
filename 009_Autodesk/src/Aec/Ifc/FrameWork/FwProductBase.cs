using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// An object with a place and a shape in the model (IfcProduct): its placement and representation.
	/// </summary>
	public abstract class FwProductBase : FwObjectBase
	{
		private FwPlacement m_placement;
		private string m_tag;

		protected unsafe FwProductBase(OdDAIObjectId* hOdProduct)
			: base(hOdProduct)
		{
			m_tag = string.Empty;
		}

		protected FwProductBase(ref string globalId, ref string name)
			: base(ref globalId, ref name)
		{
			m_tag = string.Empty;
		}

		public FwPlacement Placement { get { return m_placement; } set { m_placement = value; } }

		public string Tag { get { return m_tag; } set { m_tag = value ?? string.Empty; } }

		/// <summary>The colour/material presentation of the product (read from the model or set for export).</summary>
		public FwGeneralPresentation ObjectPresentation { get; set; }

		/// <summary>The CAD layer of the product.</summary>
		public FwCadLayer Layer { get; set; }

		/// <summary>The product's "Body" shape representation.</summary>
		public FwRepresentation BodyRepresentation { get; set; }

		/// <summary>The product's shape representations (Body and others), in the order they were added.</summary>
		public System.Collections.Generic.IList<FwRepresentation> GeoRep { get; set; } = new System.Collections.Generic.List<FwRepresentation>();

		/// <summary>The presentation of the first body geometry item that has one (null when none has).</summary>
		protected FwGeneralPresentation GetGeometryPresentation()
		{
			if (BodyRepresentation == null)
				return null;
			foreach (FwGeometry geometry in BodyRepresentation.GeometryList)
				if (geometry != null && geometry.GeometryPresentation != null)
					return geometry.GeometryPresentation;
			return null;
		}

		/// <summary>The priority of a representation with nothing to rank it by.</summary>
		protected int LowestPriority { get { return 0; } }

		/// <summary>How well a representation shows the product (higher is better); products rank by their geometry.</summary>
		protected virtual int GetRepresentationPriority(FwRepresentation rep)
		{
			return LowestPriority;
		}
	}
}
