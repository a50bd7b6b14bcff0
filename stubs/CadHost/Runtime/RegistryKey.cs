// Stand-in for the host CAD program's RegistryKey: not the real host.
// A key holds named values and subkeys in memory; paths are separated by backslashes, names
// compared without case.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.Runtime
{
    public class RegistryKey : IDisposable
    {
        private readonly Dictionary<string, RegistryKey> subKeys = new Dictionary<string, RegistryKey>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly object sync = new object();

        internal RegistryKey(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public RegistryKey OpenSubKey(string name) => Find(name, false);

        /// <summary>
        /// The writable flag is ignored here, so SetValue works on any key found; the Windows
        /// registry key refuses writes to a key not opened writable.
        /// </summary>
        public RegistryKey OpenSubKey(string name, bool writable) => Find(name, false);

        public RegistryKey OpenSubKey(string name, RegistryKeyPermissionCheck permissionCheck, System.Security.AccessControl.RegistryRights rights) => Find(name, false);

        public RegistryKey CreateSubKey(string name) => Find(name, true);

        private RegistryKey Find(string name, bool create)
        {
            var key = this;
            foreach (var part in name.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lock (key.sync)
                {
                    if (!key.subKeys.TryGetValue(part, out var next))
                    {
                        if (!create)
                            return null;
                        next = new RegistryKey(key.Name + "\\" + part);
                        key.subKeys.Add(part, next);
                    }
                    key = next;
                }
            }
            return key;
        }

        public object GetValue(string name, object defaultValue)
        {
            lock (sync)
                return values.TryGetValue(name ?? "", out var value) ? value : defaultValue;
        }

        /// <summary>
        /// The kind is guessed from the stored .NET type, and any other type counts as String; a
        /// real registry value keeps the kind it was written with.
        /// </summary>
        public RegistryValueKind GetValueKind(string name)
        {
            var value = GetValue(name, null);
            if (value == null)
                throw new System.IO.IOException("The value " + name + " does not exist in " + Name + ".");
            if (value is int) return RegistryValueKind.DWord;
            if (value is long) return RegistryValueKind.QWord;
            if (value is byte[]) return RegistryValueKind.Binary;
            if (value is string[]) return RegistryValueKind.MultiString;
            return RegistryValueKind.String;
        }

        public void SetValue(string name, object value)
        {
            lock (sync)
                values[name ?? ""] = value;
        }

        public object GetValue(string name) => GetValue(name, null);

        public string[] GetSubKeyNames() { lock (sync) return new List<string>(subKeys.Keys).ToArray(); }

        public string[] GetValueNames() { lock (sync) return new List<string>(values.Keys).ToArray(); }

        public void DeleteValue(string name)
        {
            lock (sync)
                if (!values.Remove(name ?? "")) throw new ArgumentException("No value " + name + " in " + Name + ".");
        }

        public void Dispose()
        {
        }
    }
}
