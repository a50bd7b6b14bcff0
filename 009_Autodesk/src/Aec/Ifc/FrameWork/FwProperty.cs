using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A named property (IfcProperty) of a property set: the base of the simple and complex properties.
	/// </summary>
	public abstract class FwProperty : FwPropertyAbstraction
	{
		private string m_name;
		private string m_description;

		protected unsafe FwProperty(OdDAIObjectId* hOdId)
			: base(hOdId)
		{
			m_name = string.Empty;
			m_description = string.Empty;
		}

		protected FwProperty(ref string name)
		{
			m_name = name ?? string.Empty;
			m_description = string.Empty;
		}

		public string Name { get { return m_name; } set { m_name = value ?? string.Empty; } }

		public string Description { get { return m_description; } set { m_description = value ?? string.Empty; } }
	}
}
