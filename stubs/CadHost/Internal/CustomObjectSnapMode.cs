// Stand-in for the host CAD program's custom object snap modes: not the real host. It keeps which named
// custom snaps are on for the session.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Internal
{
    public static class CustomObjectSnapMode
    {
        private static readonly HashSet<string> active = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static bool IsActive(string name) => name != null && active.Contains(name);
        public static void Activate(string name) { if (name != null) active.Add(name); }
        public static void Deactivate(string name) { if (name != null) active.Remove(name); }
    }
}
