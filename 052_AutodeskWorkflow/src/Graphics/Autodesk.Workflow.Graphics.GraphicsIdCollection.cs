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
		/// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
		/// </summary>
		protected override unsafe void DeleteUnmanagedObject()
		{
			global::NativeModule.GraphicsIdCollection_Delete(GetImpObj());
		}

		/// <summary>
		/// The stored pointer is reinterpreted as the native id collection.
		/// </summary>
		internal unsafe global::Workflow.Graphics.GraphicsIdCollection * GetImpObj()
		{
			return (global::Workflow.Graphics.GraphicsIdCollection *) base.UnmanagedObject.ToPointer();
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
		private int _index;

		public unsafe GraphicsIdCollectionEnumerator(global::Workflow.Graphics.GraphicsIdCollection * col)
		{
			this._col = col;
			this._first = true;
		}

		public unsafe object Current
		{
			get { return new global::Autodesk.Workflow.Graphics.GraphicsId(global::NativeModule.GraphicsIdCollection_Item(_col, _index), false); }
		}

		public unsafe bool MoveNext()
		{
			// The first move starts at the beginning, each later one steps to the next element.
			_index = _first ? 0 : _index + 1;
			_first = false;
			return _index < global::NativeModule.GraphicsIdCollection_Count(_col);
		}

		public void Reset()
		{
			_first = true;
		}
	}
}
