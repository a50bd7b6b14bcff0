using System.Collections;
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Connectors.ConnectorCollection;

namespace Autodesk.Workflow.Connectors
{
    public partial class ConnectorCollection : DisposableWrapper, IEnumerable
    {
        /// <summary>
        /// The enumerator keeps only the raw pointer, not this wrapper, so the collection must
        /// outlive the enumeration.
        /// </summary>
        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new ConnectorCollectionEnumerator(GetImpObj());
        }

        /// <summary>
        /// Returns null once the wrapper has been detached.
        /// </summary>
        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }

    internal partial class ConnectorCollectionEnumerator : IEnumerator
    {
        private unsafe ImpObj* _col = null;
        private bool _first = true;

        public unsafe ConnectorCollectionEnumerator(ImpObj* col)
        {
            _col = col;
        }
    }
}
