using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of floors.
    /// </summary>
    public class FloorCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new FloorCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native collection type declared here.
        /// </summary>
        internal unsafe global::Workflow.Collections.Coordinate4 * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Collections.Coordinate4 *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class FloorCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.Coordinate4 * _col;
        private bool _first;

        public unsafe FloorCollectionEnumerator(global::Workflow.Collections.Coordinate4 * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
