using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// The material select of the IFC model (IfcMaterialSelect): a material definition (a material, a
	/// material layer or layer set), a material list or a material usage. The styles hold their
	/// materials through it and own them (they dispose them with themselves).
	/// </summary>
	public interface FwMaterialSelect : IDisposable
	{
		/// <summary>Whether the material is already attached to a native entity of the IFC model.</summary>
		bool HasOdIfcHandle();
	}
}
