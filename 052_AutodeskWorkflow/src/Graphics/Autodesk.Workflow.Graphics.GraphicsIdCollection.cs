using System;
using System.Collections;


namespace Autodesk.Workflow.Graphics
{
	/// <summary>
	/// Enumerable wrapper over a native collection of graphics ids.
	/// </summary>
	public class GraphicsIdCollection : Runtime.DisposableWrapper, IEnumerable
	{
		#region IEnumerable Members

		public virtual unsafe IEnumerator GetEnumerator()
		{
			// The enumerator receives the raw native pointer, so it must not outlive this
			// wrapper's native object.
			return new GraphicsIdCollectionEnumerator(this.GetImpObj());
		}

		#endregion

		/// <summary>
		/// The stored pointer is reinterpreted as the native id collection.
		/// </summary>
		internal unsafe global::Workflow.Graphics.GraphicsIdCollection * GetImpObj()
		{
			IntPtr pointer1 = base.UnmanagedObject;
			return (global::Workflow.Graphics.GraphicsIdCollection *) pointer1.ToPointer();
		}
	}

	/// <summary>
	/// Keeps the native collection pointer plus a flag marking that enumeration has not yet
	/// started.
	/// </summary>
	class GraphicsIdCollectionEnumerator : IEnumerator
	{
		private unsafe global::Workflow.Graphics.GraphicsIdCollection * _col;
		private bool _first;

		public unsafe GraphicsIdCollectionEnumerator(global::Workflow.Graphics.GraphicsIdCollection * col)
		{
			this._col = col;
			this._first = true;
		}
	}
}
