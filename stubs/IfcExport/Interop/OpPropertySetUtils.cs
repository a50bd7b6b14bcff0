// Stand-in for the host IFC export module's OpPropertySetUtils: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Property set values of drawing objects. A property set definition (PropertySetDefinition) is a record of the named objects
    /// dictionary "AEC_PROPERTY_SET_DEFS" (keyed by its name); an object's value of property P in set S is its
    /// drawing-text property "S.P" (DBObject.ExtraProperties).
    /// </summary>
    public static class OpPropertySetUtils
    {
        public const string DefinitionsDictionary = "AEC_PROPERTY_SET_DEFS";

        public static ObjectId GetPropertySetDefinitionId(Database db, string name)
        {
            if (db == null) return ObjectId.Null;
            var nod = db.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead) as DBDictionary;
            if (nod == null || !nod.Contains(DefinitionsDictionary)) return ObjectId.Null;
            var defs = nod.GetAt(DefinitionsDictionary).GetObject(OpenMode.ForRead) as DBDictionary;
            return defs != null && defs.Contains(name) ? defs.GetAt(name) : ObjectId.Null;
        }

        /// <summary>The value (string, or number/bool where it parses so) or null when the object has none.</summary>
        public static object GetPropertyData(Database db, DBObject obj, ObjectId idPPsetDef, string propertyName)
        {
            if (obj == null || idPPsetDef.IsNull) return null;
            var defs = idPPsetDef.GetObject(OpenMode.ForRead);
            var owner = defs.OwnerId.GetObject(OpenMode.ForRead) as DBDictionary;
            string setName = owner?.NameAt(idPPsetDef);
            if (setName == null || !obj.ExtraProperties.TryGetValue(setName + "." + propertyName, out var text)) return null;
            if (bool.TryParse(text, out var b)) return b;
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d)) return d;
            return text;
        }
    }
}
