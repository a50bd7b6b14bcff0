using System;
using System.Collections;


namespace Autodesk.Workflow.Resources
{
	/// <summary>
	/// Enumerable wrapper over a native collection of data resources.
	/// </summary>
	public class DataResourceCollection : Runtime.DisposableWrapper, IEnumerable
	{
		#region IEnumerable Members

		public virtual unsafe IEnumerator GetEnumerator()
		{
			// The enumerator receives the raw native pointer, so it must not outlive this
			// wrapper's native object.
			return new DataResourceCollectionEnumerator(this.GetImpObj());
		}

		#endregion

		/// <summary>
		/// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
		/// </summary>
		protected override unsafe void DeleteUnmanagedObject()
		{
			global::NativeModule.DataResourceCollection_Delete(GetImpObj());
		}

		/// <summary>
		/// The stored pointer is reinterpreted as the native data resource collection.
		/// </summary>
		internal unsafe global::Workflow.Resources.DataResourceCollection * GetImpObj()
		{
			return (global::Workflow.Resources.DataResourceCollection *) base.UnmanagedObject.ToPointer();
		}
	}

	/// <summary>
	/// Keeps the native collection pointer plus a flag marking that enumeration has not yet
	/// started.
	/// </summary>
	class DataResourceCollectionEnumerator : IEnumerator
	{
		private unsafe global::Workflow.Resources.DataResourceCollection * _col;
		private bool _first;
		private int _index;

		public unsafe DataResourceCollectionEnumerator(global::Workflow.Resources.DataResourceCollection * col)
		{
			this._col = col;
			this._first = true;
		}

		public unsafe object Current
		{
			get { return new global::Autodesk.Workflow.Resources.DataResource(global::NativeModule.DataResourceCollection_Item(_col, _index), false); }
		}

		public unsafe bool MoveNext()
		{
			// The first move starts at the beginning, each later one steps to the next element.
			_index = _first ? 0 : _index + 1;
			_first = false;
			return _index < global::NativeModule.DataResourceCollection_Count(_col);
		}

		public void Reset()
		{
			_first = true;
		}
	}
}
