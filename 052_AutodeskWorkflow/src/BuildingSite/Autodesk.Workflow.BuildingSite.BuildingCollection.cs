/*
 * Lets C# code walk a native building collection with foreach. GetEnumerator passes the raw native
 * pointer to a BuildingCollectionEnumerator, which gets the count and each item through
 * NativeModule calls and wraps each item as a Building. The enumerator keeps only that pointer, so
 * it must be used while the collection wrapper is still undisposed.
 */
using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite
{
    public class BuildingCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new BuildingCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.BuildingCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.BuildingSite.BuildingCollection* GetImpObj()
        {
            return (global::Workflow.BuildingSite.BuildingCollection*)base.UnmanagedObject.ToPointer();
        }
    }

    class BuildingCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.BuildingSite.BuildingCollection* _col;
        private bool _first;
        private int _index;

        public unsafe BuildingCollectionEnumerator(global::Workflow.BuildingSite.BuildingCollection* col)
        {
            _col = col;
            _first = true;
        }

        public unsafe object Current
        {
            // Each read makes a new Building with autoDelete false, so disposing it never deletes
            // an element the collection holds.
            get { return new global::Autodesk.Workflow.BuildingSite.Building(global::NativeModule.BuildingCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // With a count of 3, successive calls give _index 0, 1 and 2 with true, then 3 with
            // false.
            return _index < global::NativeModule.BuildingCollection_Count(_col);
        }

        public void Reset()
        {
            _first = true;
        }
    }
}
