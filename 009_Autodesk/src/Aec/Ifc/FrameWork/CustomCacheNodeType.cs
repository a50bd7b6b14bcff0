namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>The kind of data a cache node holds (tells which AecIfcCustomData subclass to cast to).</summary>
	public enum CustomCacheNodeType
	{
		BrepData,
		InstanceData,
		MaterialLayerData,
		MaterialLayerSetData,
		PolylineData,
		RenderStyleData,
		SpecialAttributeData,
		WallData
	}
}
