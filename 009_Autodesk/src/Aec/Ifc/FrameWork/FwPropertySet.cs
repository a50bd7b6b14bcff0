using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// The property sets of an object: each named list of properties becomes one IfcPropertySet.
	/// Adding a list under a name already present appends to it.
	/// </summary>
	public class FwPropertySet
	{
		private readonly List<KeyValuePair<string, IList<FwProperty>>> m_lists = new List<KeyValuePair<string, IList<FwProperty>>>();

		public void AddList(ref string name, IList<FwProperty> properties)
		{
			IList<FwProperty> list = GetList(name);
			if (list == null)
			{
				list = new List<FwProperty>();
				m_lists.Add(new KeyValuePair<string, IList<FwProperty>>(name, list));
			}
			if (properties != null)
				foreach (FwProperty property in properties)
					list.Add(property);
		}

		public IList<FwProperty> GetList(string name)
		{
			foreach (KeyValuePair<string, IList<FwProperty>> pair in m_lists)
				if (pair.Key == name)
					return pair.Value;
			return null;
		}

		public IList<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (KeyValuePair<string, IList<FwProperty>> pair in m_lists)
					names.Add(pair.Key);
				return names;
			}
		}

		public int Count { get { return m_lists.Count; } }
	}
}
