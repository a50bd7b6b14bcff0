using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A node of the export cache: the key of the drawing object it stands for, its cached data and the
	/// nodes below it.
	/// </summary>
	public class AecIfcCacheNode
	{
		private readonly List<AecIfcCacheNode> m_children = new List<AecIfcCacheNode>();

		public AecIfcCacheNode(string key, AecIfcCustomData data)
		{
			Key = key;
			Data = data;
		}

		public string Key { get; }

		public AecIfcCustomData Data { get; set; }

		public AecIfcCacheNode Parent { get; private set; }

		public IList<AecIfcCacheNode> Children { get { return m_children; } }

		public void AddChild(AecIfcCacheNode child)
		{
			if (child == null || m_children.Contains(child))
				return;
			child.Parent = this;
			m_children.Add(child);
		}
	}
}
