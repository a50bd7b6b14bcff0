namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>The CAD layer an element or representation is assigned to (IfcPresentationLayerAssignment name).</summary>
	public class FwCadLayer
	{
		public FwCadLayer(string name)
		{
			Name = name ?? string.Empty;
		}

		public string Name { get; set; }
	}
}
