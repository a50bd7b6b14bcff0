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
		/// The stored pointer is reinterpreted as the native data resource collection.
		/// </summary>
		internal unsafe global::Workflow.Resources.DataResourceCollection * GetImpObj()
		{
			IntPtr pointer1 = base.UnmanagedObject;
			return (global::Workflow.Resources.DataResourceCollection *) pointer1.ToPointer();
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

		public unsafe DataResourceCollectionEnumerator(global::Workflow.Resources.DataResourceCollection * col)
		{
			this._col = col;
			this._first = true;
		}
	}
}
