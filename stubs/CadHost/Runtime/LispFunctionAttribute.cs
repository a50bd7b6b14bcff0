// Stand-in for the host CAD program's LispFunctionAttribute: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public string GlobalName { get; }
        public string LocalizedNameId { get; }
        public string HelpFileName { get; }
        public string HelpTopic { get; }

        public LispFunctionAttribute(string globalName) { GlobalName = globalName; }
        public LispFunctionAttribute(string globalName, string localizedNameId) : this(globalName) { LocalizedNameId = localizedNameId; }
        public LispFunctionAttribute(string globalName, string localizedNameId, string helpTopic) : this(globalName, localizedNameId) { HelpTopic = helpTopic; }
        public LispFunctionAttribute(string globalName, string localizedNameId, string helpFileName, string helpTopic)
            : this(globalName, localizedNameId) { HelpFileName = helpFileName; HelpTopic = helpTopic; }
    }
}
