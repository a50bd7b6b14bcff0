using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An axis of a grid (IfcGridAxis): the grid owns its axes and disposes them.</summary>
	public class FwGridAxis : IDisposable
	{
		private bool m_alreadyDisposed;

		public void Dispose()
		{
			m_alreadyDisposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
