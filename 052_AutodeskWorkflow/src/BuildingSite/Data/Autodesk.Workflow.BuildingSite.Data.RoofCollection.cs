using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    /// <summary>
    /// Enumerable wrapper over a native collection of roofs.
    /// </summary>
    public class RoofCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new RoofCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native collection type declared here.
        /// </summary>
        internal unsafe global::Workflow.Collections.ExtentBox * GetImpObj()
        {
            IntPtr pointer1 = base.UnmanagedObject;
            return (global::Workflow.Collections.ExtentBox *) pointer1.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class RoofCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.ExtentBox * _col;
        private bool _first;

        public unsafe RoofCollectionEnumerator(global::Workflow.Collections.ExtentBox * col)
        {
            this._col = col;
            this._first = true;
        }
    }
}
