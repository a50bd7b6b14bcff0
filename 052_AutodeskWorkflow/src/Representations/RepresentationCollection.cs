/*
 * Lets foreach walk a native representation collection. GetEnumerator gives an enumerator the raw
 * collection pointer, and the enumerator asks the native module for the count on each move and for
 * each item by index. The enumerator keeps the raw pointer, not the wrapper, so the collection
 * must stay undisposed while it is enumerated.
 */
using System.Collections;
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Representations.RepresentationCollection;

namespace Autodesk.Workflow.Representations
{
    public partial class RepresentationCollection : DisposableWrapper, IEnumerable
    {
        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new RepresentationCollectionEnumerator(GetImpObj());
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.RepresentationCollection_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }

    internal partial class RepresentationCollectionEnumerator : IEnumerator
    {
        private unsafe ImpObj* _col = null;
        private bool _first = true;
        private int _index;

        public unsafe RepresentationCollectionEnumerator(ImpObj* col)
        {
            _col = col;
        }

        public unsafe object Current
        {
            // Every read builds a fresh non-owning base Representation wrapper, whatever the
            // item's native type; disposing it leaves the item alive.
            get { return new global::Autodesk.Workflow.Representations.Representation(global::NativeModule.RepresentationCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // With 2 items the moves give indexes 0 and 1 as true, then 2 as false.
            return _index < global::NativeModule.RepresentationCollection_Count(_col);
        }

        public void Reset()
        {
            // Only _first is rearmed, so the next MoveNext starts again at index 0.
            _first = true;
        }
    }
}
