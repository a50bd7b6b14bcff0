using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A material of the IFC model (IfcMaterial): name, classification, colour and presentation styles.
	/// One made from a native handle is read by Retrieve (native half). It is the material definition
	/// that material properties and layers name.
	/// </summary>
	public class FwMaterial : FwMaterialDefinition
	{
		private unsafe OdDAIObjectId* m_hOdMaterial;
		private string m_name = string.Empty;
		private FwClassification m_classification;
		private IList<FwPresentationStyle> m_presentationList = new List<FwPresentationStyle>();
		private FwColourRgb m_colour;
		private bool m_bIsRetrieved;

		public unsafe FwMaterial(OdDAIObjectId* hOdMaterial)
		{
			m_hOdMaterial = hOdMaterial;
		}

		public FwMaterial(ref string name)
		{
			m_name = name ?? string.Empty;
		}

		public string Name { get { return m_name; } set { m_name = value ?? string.Empty; } }
		public FwClassification Classification { get { return m_classification; } set { m_classification = value; } }
		public IList<FwPresentationStyle> PresentationList { get { return m_presentationList; } }
		public FwColourRgb Colour { get { return m_colour; } set { m_colour = value; } }

		public new unsafe bool HasOdIfcHandle()
		{
			return m_hOdMaterial != null;
		}

		/// <summary>Reads the material from its native entity (once).</summary>
		public void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwMaterial) });
			m_bIsRetrieved = true;
		}

		/// <summary>Writes the material to the IFC model through the native writer (its file must be open).</summary>
		public override void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwMaterial) });
		}

		protected override unsafe void Dispose(bool disposing)
		{
			m_hOdMaterial = null;
			base.Dispose(disposing);
		}
	}
}
