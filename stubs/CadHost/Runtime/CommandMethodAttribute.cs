// Stand-in for the host CAD program's CommandMethodAttribute: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public string GroupName { get; }
        public string GlobalName { get; }
        public string LocalizedNameId { get; }
        public CommandFlags Flags { get; }
        public Type ContextMenuExtensionType { get; }
        public string HelpFileName { get; }
        public string HelpTopic { get; }

        public CommandMethodAttribute(string globalName) : this(null, globalName, null, CommandFlags.Modal) { }
        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(null, globalName, null, flags) { }
        public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags) : this(groupName, globalName, null, flags) { }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags)
        {
            GroupName = groupName;
            GlobalName = globalName;
            LocalizedNameId = localizedNameId;
            Flags = flags;
        }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags, string helpTopic)
            : this(groupName, globalName, localizedNameId, flags) { HelpTopic = helpTopic; }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags, Type contextMenuExtensionType)
            : this(groupName, globalName, localizedNameId, flags) { ContextMenuExtensionType = contextMenuExtensionType; }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags, Type contextMenuExtensionType, string helpFileName, string helpTopic)
            : this(groupName, globalName, localizedNameId, flags)
        {
            ContextMenuExtensionType = contextMenuExtensionType;
            HelpFileName = helpFileName;
            HelpTopic = helpTopic;
        }
    }
}
