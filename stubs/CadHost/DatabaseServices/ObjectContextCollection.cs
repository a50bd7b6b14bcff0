// Stand-in for the host's ObjectContextCollection (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Named contexts (annotation scales).</summary>
    public class ObjectContextCollection
    {
        private readonly Dictionary<string, ObjectContext> contexts = new Dictionary<string, ObjectContext>(StringComparer.OrdinalIgnoreCase);
        public void AddContext(ObjectContext context) { contexts[context.Name] = context; }
        public ObjectContext GetContext(string name) => contexts.TryGetValue(name, out var c) ? c : null;
    }
}
