using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Representations.Representation;

namespace Autodesk.Workflow.Representations
{
    public partial class Representation : DisposableWrapper
    {
        /// <summary>
        /// Returns null after detach; the pointer is valid only while the native object lives.
        /// </summary>
        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
