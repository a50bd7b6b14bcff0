/*
 * Adds a curtain wall type to FwStyleBase. Both constructors start the type at kUndefined and the
 * names list at null. Dispose(true) marks the instance disposed once and always passes release on
 * to the base class in a finally block, while disposing false goes straight to the base.
 */
using System;
using System.Runtime.InteropServices;


// open design namespaces

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwCurtainWallStyle : FwStyleBase
	{
		#region Fields

		private FwListDefinition m_curtainWallNames;
		private enumCurtainWallType m_curtainWallType;

		private bool m_alreadyDisposed;
		#endregion // Fields

		#region Constructors
		unsafe public FwCurtainWallStyle(OdDAIObjectId* hOdType)
			: base(hOdType)
		{
			// If setup throws, the finally block disposes the base part, because the object never
			// reaches the caller.
			bool success = false;
			try
			{
				m_curtainWallNames = null;
				m_curtainWallType = enumCurtainWallType.kUndefined;
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		public FwCurtainWallStyle(
		   ref string name)
			: base(ref name)
		{
			bool success = false;
			try
			{
				m_curtainWallNames = null;
				m_curtainWallType = enumCurtainWallType.kUndefined;
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				m_alreadyDisposed = true;
			}
		}

		#endregion


		public enumCurtainWallType CurtainWallType
		{
			get { return m_curtainWallType; }
			set { m_curtainWallType = value; }
		}

		private void Initialize()
		{
			m_curtainWallNames = null;
			m_curtainWallType = enumCurtainWallType.kUndefined;
		}

		private void Destroy()
		{

		}

		#region IDisposable
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The base Dispose is in finally, so it runs even if the flag update throws.
			if (disposing)
			{
				try
				{
					if (!m_alreadyDisposed)
					{
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion IDisposable
	}
}
