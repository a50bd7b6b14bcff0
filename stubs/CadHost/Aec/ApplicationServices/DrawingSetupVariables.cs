// Stand-in for the building-design layer's drawing setup (units; one object in the named objects dictionary): not the real host.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;

namespace Autodesk.Aec.ApplicationServices
{
    public class DrawingSetupVariables : DBObject
    {
        private BuiltInUnit linearUnit = BuiltInUnit.Inch;

        public BuiltInUnit LinearUnit { get => linearUnit; set { AssertWriteEnabled(); linearUnit = value; } }

        public bool IsMetric => linearUnit == BuiltInUnit.Millimeter || linearUnit == BuiltInUnit.Centimeter || linearUnit == BuiltInUnit.Meter;

        /// <summary>The drawing's setup object (NOD key "AEC_VARS_DWG_SETUP"), made when asked for and absent.</summary>
        public static ObjectId GetInstance(Database db, bool createIfNotFound) => Instance<DrawingSetupVariables>(db, "AEC_VARS_DWG_SETUP", createIfNotFound);

        internal static ObjectId Instance<T>(Database db, string key, bool create) where T : DBObject, new()
        {
            var nod = (DBDictionary)db.Lookup(db.NamedObjectsDictionaryId.Handle.Value);
            if (nod.Contains(key)) return nod.GetAt(key);
            if (!create) return ObjectId.Null;
            return nod.SetAt(key, new T());
        }
    }
}
