/*
 * Walks a native resource collection by index for foreach: MoveNext goes to index 0 first and then
 * forward, checking against the native count, and Current wraps the item at that index in a new
 * Resource.
 */
using System.Collections;
namespace Autodesk.Workflow.Resources
{
internal class ResourceCollectionEnumerator : IEnumerator
{
        private unsafe global::Workflow.Resources.ResourceCollection * _col;
        private bool _first;        
        private int _index;
        public unsafe ResourceCollectionEnumerator(
            global::Workflow.Resources.ResourceCollection * col
            )
        {
            _col = col;
            _first = true;
        }

        public unsafe object Current
        {
            // There is no bounds check here, so read Current only after MoveNext returned true.
            get { return new global::Autodesk.Workflow.Resources.Resource(global::NativeModule.ResourceCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            return _index < global::NativeModule.ResourceCollection_Count(_col);
        }

        public void Reset()
        {
            _first = true;
        }
}
}
