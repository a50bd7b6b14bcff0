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

		/// <summary>The priority of a representation with nothing to rank it by.</summary>
		protected int LowestPriority { get { return 0; } }

		/// <summary>How well a representation shows the product (higher is better); products rank by their geometry.</summary>
		protected virtual int GetRepresentationPriority(FwRepresentation rep)
		{
			return LowestPriority;
		}
	}
}
