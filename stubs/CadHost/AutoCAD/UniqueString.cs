// Stand-in for the host CAD program's UniqueString: not the real host. Intern gives one key per distinct text.
using System.Collections.Generic;

namespace Autodesk.AutoCAD
{
    public static class UniqueString
    {
        private static readonly Dictionary<string, ulong> keys = new Dictionary<string, ulong>();
        public static ulong Intern(string text)
        {
            lock (keys)
            {
                if (!keys.TryGetValue(text ?? "", out var key)) keys[text ?? ""] = key = (ulong)keys.Count + 1;
                return key;
            }
        }
    }
}
