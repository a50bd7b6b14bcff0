/*
 * Read turns a dictionary or symbol table into index properties. For each live entry it adds a
 * handle property, a subclass property, a name when one is known, and whatever the caller's usage
 * delegate returns. Dictionary entries take their key as the name, while table records take
 * SymbolTableRecord.Name. The reader subclasses add nothing of their own and share Read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Connect.Extraction.Extractors.AutoCADExtractor;

namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>Reads a symbol table or a dictionary: for each record or entry, its handle, class,
    /// name and usage.</summary>
    public abstract class DeepIndexReader
    {
        public List<IndexObjectProperty> Read(Transaction transaction, ObjectId containerId, Func<ObjectId, string, IndexObjectProperty> usage)
        {
            List<IndexObjectProperty> list = new List<IndexObjectProperty>();
            // A null container gives an empty list without touching the transaction.
            if (containerId.IsNull) return list;
            DBObject container = transaction.GetObject(containerId, OpenMode.ForRead);
            List<KeyValuePair<string, ObjectId>> items = new List<KeyValuePair<string, ObjectId>>();
            // Dictionaries are tested first so that their entry keys are kept as names.
            if (container is DBDictionary dict)
                foreach (DBDictionaryEntry e in dict) items.Add(new KeyValuePair<string, ObjectId>(e.Key, e.Value));
            else if (container is IEnumerable table)
                foreach (object o in table)
                    if (o is ObjectId id) items.Add(new KeyValuePair<string, ObjectId>(null, id));
            foreach (var item in items)
            {
                DBObject obj = transaction.GetObject(item.Value, OpenMode.ForRead);
                // Erased records and entries produce no properties at all.
                if (obj == null || obj.IsErased) continue;
                // The handle string is the element id shared by all properties of this object.
                string elementId = obj.Handle.ToString();
                list.Add(ACADIndexer.GetHandleProperty(elementId));
                list.Add(ACADIndexer.GetSubClassNameProp(elementId, obj.GetRXClass().Name));
                // The key is null for table items, so the record's own name is used; non-record
                // objects without a key get no name property.
                string name = item.Key ?? (obj as SymbolTableRecord)?.Name;
                if (!string.IsNullOrEmpty(name))
                    list.Add(new IndexObjectProperty(elementId, Extractor.NAME_MONIKER, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, IndexObjectPropertyType.String, name));
                // The delegate's result is appended as it is, after the other properties of the
                // same element.
                list.Add(usage(obj.ObjectId, elementId));
            }
            return list;
        }
    }

    /// <summary>
    /// These readers inherit Read unchanged; callers choose the container and usage delegate.
    /// </summary>
    public class LayoutDictionaryReader : DeepIndexReader { }
    public class MLeaderStyleDictionaryReader : DeepIndexReader { }
    public class TableStyleDictionaryReader : DeepIndexReader { }
    public class MaterialDictionaryReader : DeepIndexReader { }
    public class PlotSettingsDictionaryReader : DeepIndexReader { }
    public class RasterImageDictionaryReader : DeepIndexReader { }
    public class UnderlayDictionaryReader : DeepIndexReader { }
    public class DimStyleTableRecordReader : DeepIndexReader { }
    public class LayerTableRecordReader : DeepIndexReader { }
    public class LinetypeTableRecordReader : DeepIndexReader { }
    public class TextStyleTableRecordReader : DeepIndexReader { }
    public class ViewTableRecordReader : DeepIndexReader { }
}
