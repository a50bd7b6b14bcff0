// Stand-in for the host CAD program's ObjectContextManager (a drawing's context collections): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectContextManager : Runtime.RXObject
    {
        private readonly Dictionary<string, ObjectContextCollection> collections = new Dictionary<string, ObjectContextCollection>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>A drawing starts with the annotation scales collection holding 1:1, current.</summary>
        internal ObjectContextManager()
        {
            var scales = new ObjectContextCollection("ACDB_ANNOTATIONSCALES");
            scales.AddContext(new AnnotationScale { Name = "1:1" });
            collections[scales.Name] = scales;
        }

        public ObjectContextCollection GetContextCollection(string name) => collections.TryGetValue(name, out var c) ? c : null;
    }
}
