/*
 * A quantity's name and description; both start empty and the setters turn null into an empty
 * string, so neither property ever returns null.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A named quantity of an element (IfcPhysicalQuantity): the base of the simple quantities.</summary>
	public abstract class FwPhysicalQuantity : FwPropertyAbstraction
	{
		private string m_name;
		private string m_description;

		protected unsafe FwPhysicalQuantity(OdDAIObjectId* hOdId) : base(hOdId)
		{
			m_name = string.Empty;
			m_description = string.Empty;
		}

		/// <summary>
		/// A null name is stored as empty; the name is taken by ref but never written back.
		/// </summary>
		protected FwPhysicalQuantity(ref string name)
		{
			m_name = name ?? string.Empty;
			m_description = string.Empty;
		}

		public string Name { get { return m_name; } set { m_name = value ?? string.Empty; } }
		public string Description { get { return m_description; } set { m_description = value ?? string.Empty; } }
	}
}
