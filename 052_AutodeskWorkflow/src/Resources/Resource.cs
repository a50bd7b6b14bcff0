using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Data;
using ImpObj = Workflow.Resources.Resource;

namespace Autodesk.Workflow.Resources
{
    public partial class Resource : DisposableWrapper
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
