/*
 * Lets foreach walk a native connector collection. GetEnumerator gives an enumerator the raw
 * collection pointer, and the enumerator asks the native module for the count on each move and for
 * each item by index. The enumerator keeps the raw pointer, not the wrapper, so the collection
 * must stay undisposed while it is enumerated.
 */
using System.Collections;
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Connectors.ConnectorCollection;

namespace Autodesk.Workflow.Connectors
{
    public partial class ConnectorCollection : DisposableWrapper, IEnumerable
    {
        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new ConnectorCollectionEnumerator(GetImpObj());
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.ConnectorCollection_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }

    internal partial class ConnectorCollectionEnumerator : IEnumerator
    {
        private unsafe ImpObj* _col = null;
        private bool _first = true;
        private int _index;

        public unsafe ConnectorCollectionEnumerator(ImpObj* col)
        {
            _col = col;
        }

        public unsafe object Current
        {
            // Each read builds a fresh Connector with autoDelete false, so disposing it leaves the
            // native item in place.
            get { return new global::Autodesk.Workflow.Connectors.Connector(global::NativeModule.ConnectorCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // The count is queried again on every move; with 3 items the moves give indexes 0, 1
            // and 2 as true, then 3 as false.
            return _index < global::NativeModule.ConnectorCollection_Count(_col);
        }

        public void Reset()
        {
            // Only _first is rearmed, so the next MoveNext starts again at index 0.
            _first = true;
        }
    }
}
