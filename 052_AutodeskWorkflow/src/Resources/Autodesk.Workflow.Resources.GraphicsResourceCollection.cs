using System;
using System.Collections;


namespace Autodesk.Workflow.Resources
{
	/// <summary>
	/// Enumerable wrapper over a native collection of graphics resources.
	/// </summary>
	public class GraphicsResourceCollection : Runtime.DisposableWrapper, IEnumerable
	{
		#region IEnumerable Members

		public virtual unsafe IEnumerator GetEnumerator()
		{
			// The enumerator takes the raw native pointer, so it depends on this wrapper staying
			// alive.
			return new GraphicsResourceCollectionEnumerator(this.GetImpObj());
		}

		#endregion

		/// <summary>
		/// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
		/// </summary>
		protected override unsafe void DeleteUnmanagedObject()
		{
			global::NativeModule.GraphicsResourceCollection_Delete(GetImpObj());
		}

		internal unsafe global::Workflow.Resources.GraphicsResourceCollection * GetImpObj()
		{
			return (global::Workflow.Resources.GraphicsResourceCollection *) base.UnmanagedObject.ToPointer();
		}
	}
}
