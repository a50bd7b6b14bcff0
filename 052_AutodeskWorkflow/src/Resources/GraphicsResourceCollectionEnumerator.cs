using System.Collections;
namespace Autodesk.Workflow.Resources
{
/// <summary>
/// Enumerates a native graphics resource collection through a raw pointer; the wrapper that owns
/// the collection must stay alive while this enumerator is in use.
/// </summary>
internal class GraphicsResourceCollectionEnumerator : IEnumerator
{
        private unsafe global::Workflow.Resources.GraphicsResourceCollection * _col;
        private bool _first;        
        public unsafe GraphicsResourceCollectionEnumerator(
            global::Workflow.Resources.GraphicsResourceCollection * col
            )
        {
            _col = col;
            // Marks that no element has been visited yet, so the first move starts from the
            // beginning.
            _first = true;
        }
}
}
