using System.Collections;
namespace Autodesk.Workflow.Resources
{
/// <summary>
/// Walks a native resource collection by pointer; it does not own the collection and must not
/// outlive its wrapper.
/// </summary>
internal class ResourceCollectionEnumerator : IEnumerator
{
        private unsafe global::Workflow.Resources.ResourceCollection * _col;
        private bool _first;        
        public unsafe ResourceCollectionEnumerator(
            global::Workflow.Resources.ResourceCollection * col
            )
        {
            _col = col;
            // No element has been visited yet, so the first move starts at the beginning.
            _first = true;
        }
}
}
