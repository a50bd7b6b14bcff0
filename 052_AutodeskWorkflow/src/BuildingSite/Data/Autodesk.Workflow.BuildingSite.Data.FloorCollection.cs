/*
 * Exposes a native floor collection to foreach. GetEnumerator hands the Coordinate4 pointer from
 * GetImpObj to FloorCollectionEnumerator, which steps an index up from 0 and asks NativeModule for
 * the count and for each Floor. Only this collection wrapper owns the native object; the
 * enumerator and the Floor objects it yields borrow it.
 */
using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    public class FloorCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new FloorCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.FloorCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Collections.Coordinate4 * GetImpObj()
        {
            return (global::Workflow.Collections.Coordinate4 *) base.UnmanagedObject.ToPointer();
        }
    }

    class FloorCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.Coordinate4 * _col;
        private bool _first;
        private int _index;

        public unsafe FloorCollectionEnumerator(global::Workflow.Collections.Coordinate4 * col)
        {
            this._col = col;
            this._first = true;
        }

        public unsafe object Current
        {
            // Reading Current twice yields two separate Floor wrappers over the same native
            // element, and neither of them deletes it.
            get { return new global::Autodesk.Workflow.BuildingSite.Data.Floor(global::NativeModule.FloorCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            return _index < global::NativeModule.FloorCollection_Count(_col);
        }

        public void Reset()
        {
            // After Reset, the next MoveNext starts again at index 0 instead of stepping on.
            _first = true;
        }
    }
}
