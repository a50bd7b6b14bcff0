using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of doors.
    /// </summary>
    public class DoorCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not be used after this
            // wrapper releases the native object.
            return new DoorCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native collection type declared here.
        /// </summary>
        internal unsafe global::Workflow.Collections.Coordinate3 * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Collections.Coordinate3 *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class DoorCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.Coordinate3 * _col;
        private bool _first;

        public unsafe DoorCollectionEnumerator(global::Workflow.Collections.Coordinate3 * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
