// Stand-in for the host CAD program's PromptEntityOptions: not the real host.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptEntityOptions : PromptOptions
    {
        internal readonly List<KeyValuePair<Type, bool>> AllowedClasses = new List<KeyValuePair<Type, bool>>();
        internal string RejectMessage;

        public PromptEntityOptions(string message) : base(message) { }
        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowNone { get; set; }
        public bool AllowObjectOnLockedLayer { get; set; }

        public void SetRejectMessage(string message) => RejectMessage = message;
        /// <summary>
        /// AutoCAD throws here unless SetRejectMessage was called first; this stub adds the class
        /// without that check.
        /// </summary>
        public void AddAllowedClass(Type type, bool match) => AllowedClasses.Add(new KeyValuePair<Type, bool>(type, match));
        public void RemoveAllowedClass(Type type) => AllowedClasses.RemoveAll(p => p.Key == type);
    }
}
