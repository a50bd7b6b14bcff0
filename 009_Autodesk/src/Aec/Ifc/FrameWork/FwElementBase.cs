using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A building or distribution element (IfcElement).
	/// </summary>
	public abstract class FwElementBase : FwProductBase
	{
		protected unsafe FwElementBase(OdDAIObjectId* hOdElement)
			: base(hOdElement)
		{
		}

		protected FwElementBase(ref string globalId, ref string name)
			: base(ref globalId, ref name)
		{
		}

		/// <summary>Whether the element's material comes from its style (elements with styles override this).</summary>
		public virtual bool HasMaterialOnStyle()
		{
			return false;
		}

		/// <summary>The spatial structure element (storey, building ...) that contains the element.</summary>
		public FwSpatialElementBase Container { get; set; }

		/// <summary>The element's type style (IfcRelDefinesByType), null when it has none.</summary>
		public FwStyleBase Style { get; set; }

		/// <summary>Reads the element's presentation (colour, material) from the IFC model.</summary>
		protected virtual void RetrieveObjectPresentation()
		{
			RetrieveObjectPresentation(false);
		}

		/// <summary>
		/// The element's presentation: its material's presentation, else (or first, when asked) the
		/// presentation of its body geometry.
		/// </summary>
		protected void RetrieveObjectPresentation(bool preferGeometryPresentation)
		{
			FwGeneralPresentation presentation = preferGeometryPresentation ? GetGeometryPresentation() : GetMaterialPresentation();
			if (presentation == null)
				presentation = preferGeometryPresentation ? GetMaterialPresentation() : GetGeometryPresentation();
			ObjectPresentation = presentation;
		}

		/// <summary>The presentation of the element's material (null when it has none).</summary>
		protected virtual FwGeneralPresentation GetMaterialPresentation()
		{
			return null;
		}

		/// <summary>Reads the element's layer assignment from the IFC model.</summary>
		protected virtual void RetrieveLayer()
		{
		}
	}
}
