using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A material layer set of the IFC model (IfcMaterialLayerSet): a named, ordered list of material
	/// layers. The set owns its layers and disposes them with itself.
	/// </summary>
	public class FwMaterialLayerSet : FwMaterialDefinition
	{
		private string m_name;
		private IList<FwMaterialLayer> m_materialLayers;
		private bool m_alreadyDisposed;

		public FwMaterialLayerSet(string name, IList<FwMaterialLayer> materialLayers)
		{
			m_alreadyDisposed = false;
			m_name = name;
			m_materialLayers = materialLayers ?? new List<FwMaterialLayer>();
		}

		/// <summary>The name of the layer set.</summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>The layers, in their order in the set.</summary>
		public IList<FwMaterialLayer> MaterialLayers
		{
			get { return m_materialLayers; }
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_alreadyDisposed)
					{
						foreach (FwMaterialLayer layer in m_materialLayers)
						{
							if (layer != null)
								layer.Dispose();
						}
						m_materialLayers.Clear();
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
