using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of roof drains.
    /// </summary>
    public class RoofDrainCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new RoofDrainCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native collection type declared here.
        /// </summary>
        internal unsafe global::Workflow.Collections.AnchorPoint * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Collections.AnchorPoint *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class RoofDrainCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.AnchorPoint * _col;
        private bool _first;

        public unsafe RoofDrainCollectionEnumerator(global::Workflow.Collections.AnchorPoint * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
