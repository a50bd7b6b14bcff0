namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A named value kept in the export cache (an attribute of a cached object).</summary>
	public class AecIfcCacheProperty
	{
		public AecIfcCacheProperty(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; }

		public object Value { get; set; }
	}
}
