// Stand-in for the host CAD program's WrapperAttribute (names the native class a managed wrapper wraps): not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, Inherited = true)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string unmanagedClassName) { UnmanagedClassName = unmanagedClassName; }
        public string UnmanagedClassName { get; }
    }
}
