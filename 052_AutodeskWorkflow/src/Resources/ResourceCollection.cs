/*
 * Wraps a native resource collection whose pointer the DisposableWrapper base holds in
 * UnmanagedObject; GetImpObj casts that pointer to the native type, GetEnumerator passes it to a
 * ResourceCollectionEnumerator, and DeleteUnmanagedObject frees it.
 */
using System.Collections;

namespace Autodesk.Workflow.Resources
{
    public class ResourceCollection : Autodesk.Workflow.Runtime.DisposableWrapper, IEnumerable
    {
        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The enumerator keeps the raw pointer, not this wrapper.
            return new ResourceCollectionEnumerator
                (
                    GetImpObj()
                );
        }
    
        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.ResourceCollection_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Resources.ResourceCollection * GetImpObj()
        {
            return (global::Workflow.Resources.ResourceCollection *) UnmanagedObject.ToPointer();
        }
    }
}
