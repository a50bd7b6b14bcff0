using System;
using System.Collections;


namespace Autodesk.Workflow.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of properties.
    /// </summary>
    public class PropertyCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new PropertyCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native property collection.
        /// </summary>
        internal unsafe global::Workflow.Data.PropertyCollection * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Data.PropertyCollection *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class PropertyCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Data.PropertyCollection * _col;
        private bool _first;

        public unsafe PropertyCollectionEnumerator(global::Workflow.Data.PropertyCollection * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
