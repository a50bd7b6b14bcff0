// Stand-in for the host CAD program's UserConfigurationManager: not the real host.
// The user profile is kept in memory for the session (CadHost.Host.Reset starts an empty one).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class UserConfigurationManager
    {
        private Section profile = new Section("Profile");
        private Section global = new Section("Global");

        internal UserConfigurationManager() { }

        public IConfigurationSection OpenCurrentProfile() => profile;
        public IConfigurationSection OpenGlobalSection() => global;

        /// <summary>
        /// Reset swaps in new empty sections rather than clearing the old ones, so a section that
        /// OpenCurrentProfile or OpenGlobalSection returned earlier keeps its old contents and is
        /// no longer the profile.
        /// </summary>
        internal void Reset() { profile = new Section("Profile"); global = new Section("Global"); }

        private sealed class Section : IConfigurationSection
        {
            private readonly Dictionary<string, Section> subsections = new Dictionary<string, Section>(StringComparer.OrdinalIgnoreCase);
            private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            public Section(string name) { Name = name; }

            public string Name { get; }
            public bool ContainsSubsection(string name) => subsections.ContainsKey(name);

            /// <summary>Opens the subsection, creating it when missing (as the host's profile does).</summary>
            public IConfigurationSection OpenSubsection(string name)
            {
                if (!subsections.TryGetValue(name, out var s)) subsections[name] = s = new Section(name);
                return s;
            }

            public IConfigurationSection CreateSubsection(string name) => OpenSubsection(name);
            public void DeleteSubsection(string name) => subsections.Remove(name);
            public bool ContainsProperty(string name) => properties.ContainsKey(name);
            public object ReadProperty(string name, object defaultValue) => properties.TryGetValue(name, out var v) ? v : defaultValue;
            public void WriteProperty(string name, object value) => properties[name] = value;
            public void DeleteProperty(string name) => properties.Remove(name);
        }
    }
}
