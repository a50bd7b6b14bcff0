/*
 * Enumerates a native graphics resource collection by index, asking the native module for the
 * count on every step and wrapping the item at the current index in a new GraphicsResource each
 * time Current is read.
 */
using System.Collections;
namespace Autodesk.Workflow.Resources
{
internal class GraphicsResourceCollectionEnumerator : IEnumerator
{
        private unsafe global::Workflow.Resources.GraphicsResourceCollection * _col;
        private bool _first;        
        private int _index;
        public unsafe GraphicsResourceCollectionEnumerator(
            global::Workflow.Resources.GraphicsResourceCollection * col
            )
        {
            _col = col;
            _first = true;
        }

        public unsafe object Current
        {
            get { return new global::Autodesk.Workflow.Resources.GraphicsResource(global::NativeModule.GraphicsResourceCollection_Item(_col, _index), false); }
        }

        public unsafe bool MoveNext()
        {
            // The first move starts at the beginning, each later one steps to the next element.
            _index = _first ? 0 : _index + 1;
            _first = false;
            // The count is read afresh on each call; with two items, the moves give indices 0 and
            // 1 (true), then 2 (false).
            return _index < global::NativeModule.GraphicsResourceCollection_Count(_col);
        }

        public void Reset()
        {
            _first = true;
        }
}
}
