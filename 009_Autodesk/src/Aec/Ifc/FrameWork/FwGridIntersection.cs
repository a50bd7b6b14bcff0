using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A virtual intersection of grid axes (IfcVirtualGridIntersection): a grid placement owns its location and reference direction and disposes them.</summary>
	public class FwGridIntersection : IDisposable
	{
		private bool m_alreadyDisposed;

		public void Dispose()
		{
			m_alreadyDisposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
