using System;
using System.Collections;


namespace Autodesk.Workflow.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of tables.
    /// </summary>
    public class TableCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new TableCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native table collection.
        /// </summary>
        internal unsafe global::Workflow.Data.TableCollection * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Data.TableCollection *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class TableCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Data.TableCollection * _col;
        private bool _first;

        public unsafe TableCollectionEnumerator(global::Workflow.Data.TableCollection * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
