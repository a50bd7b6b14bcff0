using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Data.Property;

namespace Autodesk.Workflow.Data
{
    public partial class Property : DisposableWrapper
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
