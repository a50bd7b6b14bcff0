// Stand-in for the host's ObjectContextManager (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The drawing's context collections by name.</summary>
    public class ObjectContextManager
    {
        private readonly Dictionary<string, ObjectContextCollection> collections = new Dictionary<string, ObjectContextCollection>();
        public ObjectContextCollection GetContextCollection(string name)
        {
            if (!collections.TryGetValue(name, out var c)) collections[name] = c = new ObjectContextCollection();
            return c;
        }
    }
}
