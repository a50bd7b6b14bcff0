/*
 * Holds a component's name and material. Name starts as an empty string and Material starts as
 * null. Disposal follows the Dispose(bool) pattern, so subclass overrides run first and then call
 * back here.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Aec.Ifc.FrameWork
{
	// element class presenting a component base member of an IFC-doc.
	public class FwComponentBase : IDisposable
	{
		private string m_name;
		private FwMaterial m_material;

		private bool m_alreadyDisposed;

		public FwComponentBase()
		{
			Initialize();
		}

		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		// properties
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public FwMaterial Material
		{
			get { return m_material; }
			set { m_material = value; }
		}

		private void Initialize()
		{
			m_name = String.Empty;
			m_material = null;
		}

		/// <summary>
		/// Disposes the material held at this moment and nulls the field. A material replaced
		/// earlier through the setter is not disposed.
		/// </summary>
		private void Destroy()
		{
			FwMaterial material = m_material;
			if (material != null)
			{
				((IDisposable)material).Dispose();
				m_material = null;
			}
		}

		#region IDisposable Members

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CleanUp();
			}
		}

		/// <summary>
		/// Dispose(true) dispatches virtually, so a subclass override such as
		/// FwMemberStyleComponent's does its cleanup first.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
