// Stand-in for the host CAD program's CommandClassAttribute: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class CommandClassAttribute : Attribute
    {
        public Type Type { get; }
        public CommandClassAttribute(Type type) { Type = type; }
    }
}
