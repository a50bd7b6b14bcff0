using System.Collections;
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Representations.RepresentationCollection;

namespace Autodesk.Workflow.Representations
{
    public partial class RepresentationCollection : DisposableWrapper, IEnumerable
    {
        /// <summary>
        /// The enumerator keeps only the raw pointer, not this wrapper, so the collection must stay
        /// alive while it is enumerated.
        /// </summary>
        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new RepresentationCollectionEnumerator(GetImpObj());
        }

        /// <summary>
        /// Returns null once the wrapper has been detached.
        /// </summary>
        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }

    internal partial class RepresentationCollectionEnumerator : IEnumerator
    {
        private unsafe ImpObj* _col = null;
        private bool _first = true;

        public unsafe RepresentationCollectionEnumerator(ImpObj* col)
        {
            _col = col;
        }
    }
}
