// Stand-in for the host CAD program's LayerStateManager: not the real host.
// Each saved layer state is an Xrecord in the dictionary ACAD_LAYERSTATES of the named objects dictionary:
// (90 masks) then per layer (8 name) (70 flags: 1 off, 2 frozen, 4 locked, 8 frozen in the viewport given).
// Changes go through the top transaction like any other change, so an aborted command leaves the states as they were.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayerStateManager
    {
        private const string DictionaryKey = "ACAD_LAYERSTATES";
        private readonly Database db;

        internal LayerStateManager(Database database) { db = database; }

        public ObjectId LayerStatesDictionaryId(bool createIfNotPresent)
        {
            var nod = (DBDictionary)db.Lookup(db.NamedObjectsDictionaryId.Handle.Value);
            if (nod.Contains(DictionaryKey)) return nod.GetAt(DictionaryKey);
            return createIfNotPresent ? db.NamedDictionary(DictionaryKey) : ObjectId.Null;
        }

        public bool HasLayerState(string name)
        {
            var id = LayerStatesDictionaryId(false);
            return !id.IsNull && ((DBDictionary)db.Lookup(id.Handle.Value)).Contains(name);
        }

        public void SaveLayerState(string sName, LayerStateMasks mask, ObjectId viewportId)
        {
            var dict = (DBDictionary)db.Lookup(LayerStatesDictionaryId(true).Handle.Value);
            if (dict.Contains(sName)) throw new Runtime.Exception(ErrorStatus.DuplicateKey, "eDuplicateKey: " + sName);
            var vp = viewportId.IsNull ? null : db.Lookup(viewportId.Handle.Value) as Viewport;
            var data = new List<TypedValue> { new TypedValue(90, (int)mask) };
            foreach (var ltr in Layers())
            {
                short flags = (short)((ltr.IsOff ? 1 : 0) | (ltr.IsFrozen ? 2 : 0) | (ltr.IsLocked ? 4 : 0)
                                      | (vp != null && vp.IsLayerFrozenInViewport(ltr.ObjectId) ? 8 : 0));
                data.Add(new TypedValue(8, ltr.Name));
                data.Add(new TypedValue(70, flags));
            }
            dict.SetAt(sName, new Xrecord { Data = new ResultBuffer(data.ToArray()) });
        }

        /// <summary>Gives the layers named in the state back the properties of the mask (On, Frozen, Locked,
        /// and with a viewport the freeze in that viewport). Layers not in the state are left as they are.</summary>
        public void RestoreLayerState(string sName, ObjectId viewportId, int restoreFlags, LayerStateMasks mask)
        {
            var vp = viewportId.IsNull ? null : db.Lookup(viewportId.Handle.Value) as Viewport;
            var layers = (LayerTable)db.Lookup(db.LayerTableId.Handle.Value);
            foreach (var entry in Entries(sName))
            {
                var id = layers.Find(entry.Key);
                if (id.IsNull) continue;
                var ltr = (LayerTableRecord)db.Lookup(id.Handle.Value);
                int f = entry.Value;
                if ((mask & LayerStateMasks.On) != 0) ltr.IsOff = (f & 1) != 0;
                if ((mask & LayerStateMasks.Frozen) != 0 && !(id == db.Clayer && (f & 2) != 0)) ltr.IsFrozen = (f & 2) != 0;
                if ((mask & LayerStateMasks.Locked) != 0) ltr.IsLocked = (f & 4) != 0;
                if (vp != null && (mask & LayerStateMasks.CurrentViewport) != 0)
                {
                    var one = new ArrayList { id };
                    if ((f & 8) != 0) vp.FreezeLayersInViewport(one.GetEnumerator());
                    else vp.ThawLayersInViewport(one.GetEnumerator());
                }
            }
        }

        public void DeleteLayerState(string sName)
        {
            var dict = (DBDictionary)db.Lookup(LayerStatesDictionaryId(false).Handle.Value);
            if (dict == null || !dict.Contains(sName)) throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + sName);
            var id = dict.Remove(sName);
            db.Lookup(id.Handle.Value)?.Erase();
        }

        /// <summary>The names of the layers in the state (invert: the drawing's layers that are not in it).</summary>
        public ArrayList GetLayerStateLayers(string sName, bool invert)
        {
            var inState = new List<string>();
            foreach (var e in Entries(sName)) inState.Add(e.Key);
            if (!invert) return new ArrayList(inState);
            var others = new ArrayList();
            foreach (var ltr in Layers())
                if (!inState.Exists(n => string.Equals(n, ltr.Name, StringComparison.OrdinalIgnoreCase))) others.Add(ltr.Name);
            return others;
        }

        private List<KeyValuePair<string, int>> Entries(string sName)
        {
            var id = LayerStatesDictionaryId(false);
            if (id.IsNull || !((DBDictionary)db.Lookup(id.Handle.Value)).Contains(sName))
                throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + sName);
            var rec = (Xrecord)db.Lookup(((DBDictionary)db.Lookup(id.Handle.Value)).GetAt(sName).Handle.Value);
            var list = new List<KeyValuePair<string, int>>();
            var values = rec.Data?.AsArray() ?? new TypedValue[0];
            for (int i = 0; i + 1 < values.Length; i++)
                if (values[i].TypeCode == 8) list.Add(new KeyValuePair<string, int>((string)values[i].Value, Convert.ToInt32(values[i + 1].Value)));
            return list;
        }

        private IEnumerable<LayerTableRecord> Layers()
        {
            foreach (ObjectId id in (LayerTable)db.Lookup(db.LayerTableId.Handle.Value))
                yield return (LayerTableRecord)db.Lookup(id.Handle.Value);
        }
    }
}
