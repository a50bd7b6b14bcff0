using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite
{
    /// <summary>
    /// Enumerable wrapper over the native collection of buildings on a site.
    /// </summary>
    public class BuildingCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator receives the raw native pointer, so it must not outlive this
            // wrapper's native object.
            return new BuildingCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// The stored pointer is reinterpreted as the native building collection.
        /// </summary>
        internal unsafe global::Workflow.BuildingSite.BuildingCollection* GetImpObj()
        {
            System.IntPtr ptr = base.UnmanagedObject;
            return (global::Workflow.BuildingSite.BuildingCollection*)ptr.ToPointer();
        }
    }

    /// <summary>
    /// Keeps the native collection pointer plus a flag marking that enumeration has not yet
    /// started.
    /// </summary>
    class BuildingCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.BuildingSite.BuildingCollection* _col;
        private bool _first;

        public unsafe BuildingCollectionEnumerator(global::Workflow.BuildingSite.BuildingCollection* col)
        {
            _col = col;
            _first = true;
        }
    }
}
