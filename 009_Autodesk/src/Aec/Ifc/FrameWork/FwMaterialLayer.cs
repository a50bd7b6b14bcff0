using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A material layer of the IFC model (IfcMaterialLayer): one layer of a material layer set, made
	/// of one material. The layer owns its material and disposes it with itself.
	/// </summary>
	public class FwMaterialLayer : FwMaterialDefinition
	{
		private FwMaterial m_material;
		private bool m_alreadyDisposed;

		/// <summary>Wraps a material layer already in the IFC model.</summary>
		internal unsafe FwMaterialLayer(OdDAIObjectId* hOdMatLayer) : base(hOdMatLayer)
		{
			m_material = null;
		}

		public FwMaterialLayer(FwMaterial material)
		{
			m_alreadyDisposed = false;
			m_material = material;
		}

		/// <summary>The material of the layer.</summary>
		public FwMaterial Material
		{
			get { return m_material; }
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_alreadyDisposed)
					{
						if (m_material != null)
						{
							m_material.Dispose();
							m_material = null;
						}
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
