/*
 * Walks a native table collection from C#. TableCollectionEnumerator holds the same native pointer
 * as the collection, moves an index up from 0, and checks it against the NativeModule count each
 * time. Current wraps the item at the index as a Table that does not own it. Only the collection's
 * DeleteUnmanagedObject deletes the native collection.
 */
using System;
using System.Collections;


namespace Autodesk.Workflow.Data
{
    public class TableCollection : Runtime.DisposableWrapper, IEnumerable
    {
        #region IEnumerable Members

        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new TableCollectionEnumerator(this.GetImpObj());
        }

        #endregion

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.TableCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Data.TableCollection * GetImpObj()
        {
            return (global::Workflow.Data.TableCollection *) base.UnmanagedObject.ToPointer();
        }
    }

    class TableCollectionEnumerator : IEnumerator
    {
        private unsafe global::Workflow.Data.TableCollection * _col;
        private bool _first;
        private int _index;

        public unsafe TableCollectionEnumerator(global::Workflow.Data.TableCollection * col)
        {
            this._col = col;
            this._first = true;
        }

        public unsafe object Current
        {
            // A new Table is made on each read, so comparing two reads by reference gives false
            // even for the same element.
            get { return new global::Autodesk.Workflow.Data.Table(global::NativeModule.TableCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            return _index < global::NativeModule.TableCollection_Count(_col);
        }

        public void Reset()
        {
            // Resetting makes the next MoveNext begin at index 0.
            _first = true;
        }
    }
}
