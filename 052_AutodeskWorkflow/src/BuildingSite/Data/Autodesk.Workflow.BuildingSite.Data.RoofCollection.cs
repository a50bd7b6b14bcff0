/*
 * Enumerates a native roof collection from C#. The enumerator keeps the ExtentBox pointer from
 * GetImpObj, a first-call flag and an index. It uses NativeModule calls for the count and for each
 * item, and wraps each item as a Roof that does not own its native object. Dispose the collection
 * only after enumeration ends.
 */
using System;
using System.Collections;


namespace Autodesk.Workflow.BuildingSite.Data
{
    public class RoofCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new RoofCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.RoofCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Collections.ExtentBox * GetImpObj()
        {
            return (global::Workflow.Collections.ExtentBox *) base.UnmanagedObject.ToPointer();
        }
    }

    class RoofCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Collections.ExtentBox * _col;
        /// <summary>
        /// True until the first MoveNext, which then starts at index 0 instead of incrementing.
        /// </summary>
        private bool _first;
        private int _index;

        public unsafe RoofCollectionEnumerator(global::Workflow.Collections.ExtentBox * col)
        {
            this._col = col;
            this._first = true;
        }

        public unsafe object Current
        {
            get { return new global::Autodesk.Workflow.BuildingSite.Data.Roof(global::NativeModule.RoofCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // With two roofs, MoveNext returns true twice, then false with _index at 2.
            return _index < global::NativeModule.RoofCollection_Count(_col);
        }

        public void Reset()
        {
            _first = true;
        }
    }
}
