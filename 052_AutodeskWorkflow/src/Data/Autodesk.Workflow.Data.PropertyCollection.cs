/*
 * Makes a native property collection usable with foreach. The enumerator shares the collection's
 * native pointer, asks NativeModule for the count on each step, and fetches the item at the
 * current index, returning it as a Property wrapper built with autoDelete false. The collection
 * must stay undisposed while any enumerator is in use.
 */
using System;
using System.Collections;


namespace Autodesk.Workflow.Data
{
    public class PropertyCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new PropertyCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.PropertyCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Data.PropertyCollection * GetImpObj()
        {
            return (global::Workflow.Data.PropertyCollection *) base.UnmanagedObject.ToPointer();
        }
    }

    class PropertyCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Data.PropertyCollection * _col;
        private bool _first;
        private int _index;

        public unsafe PropertyCollectionEnumerator(global::Workflow.Data.PropertyCollection * col)
        {
            this._col = col;
            this._first = true;
        }

        public unsafe object Current
        {
            // Returned as object, so a foreach over this collection casts each item to the
            // declared loop type.
            get { return new global::Autodesk.Workflow.Data.Property(global::NativeModule.PropertyCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // For a count of 1, the first call gives _index 0 and true, and the second gives 1 and
            // false.
            return _index < global::NativeModule.PropertyCollection_Count(_col);
        }

        public void Reset()
        {
            _first = true;
        }
    }
}
