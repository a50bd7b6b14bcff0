// Stand-in for the host CAD program's ObjectContextManager: not the real host. Knows one collection,
// "ACDB_ANNOTATIONSCALES": the annotation scales in the named objects dictionary "ACAD_SCALELIST".
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectContextManager
    {
        internal const string AnnotationScales = "ACDB_ANNOTATIONSCALES";
        internal const string ScaleListDictionary = "ACAD_SCALELIST";
        private readonly Database database;

        internal ObjectContextManager(Database database) { this.database = database; }

        public ObjectContextCollection GetContextCollection(string collectionName)
        {
            if (!string.Equals(collectionName, AnnotationScales, StringComparison.OrdinalIgnoreCase)) return null;
            return new ObjectContextCollection(database, collectionName, database.NamedDictionary(ScaleListDictionary));
        }
    }
}
