// Stand-in for the host's AssocNetwork (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An associative network: a list of actions (variables, nested networks), kept in the
    /// named objects dictionary under a key.</summary>
    public class AssocNetwork : AssocAction
    {
        private readonly ObjectIdCollection actions = new ObjectIdCollection();
        public AssocNetwork() { }
        public ObjectIdCollection GetActions
        {
            get { var copy = new ObjectIdCollection(); foreach (ObjectId id in actions) copy.Add(id); return copy; }
        }
        public void AddAction(ObjectId actionId, bool isOwnedAction) { AssertWriteEnabled(); actions.Add(actionId); }

        /// <summary>The network stored in the named objects dictionary under the key; created there
        /// when asked for and missing, else Null.</summary>
        public static ObjectId GetInstanceFromDatabase(Database database, bool createIfDoesNotExist, string dictionaryKey)
        {
            var nod = (DBDictionary)database.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
            if (nod.Contains(dictionaryKey)) return nod.GetAt(dictionaryKey);
            if (!createIfDoesNotExist) return ObjectId.Null;
            nod.UpgradeOpen();
            return nod.SetAt(dictionaryKey, new AssocNetwork());
        }
    }
}
