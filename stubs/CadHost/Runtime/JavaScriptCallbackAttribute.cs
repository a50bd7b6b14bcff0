// Stand-in for the host CAD program's JavaScriptCallbackAttribute: not the real host. Marks a method that the
// host's embedded web pages call by name.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaScriptCallbackAttribute : Attribute
    {
        public string Name { get; }

        public JavaScriptCallbackAttribute(string name) { Name = name; }
    }
}
