// Stand-in for the host's bound selection: not the real host. It is the active drawing's pickfirst set (the
// implied selection), one data item an object, read when asked.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.Windows.Data
{
    public class Selection : IEnumerable, System.Collections.Specialized.INotifyCollectionChanged
    {
        internal Selection() { }

        private static List<object> Items()
        {
            var items = new List<object>();
            var doc = CadHost.Host.Document;
            if (doc == null) return items;
            PromptSelectionResult r = doc.Editor.SelectImplied();
            if (r.Status == PromptStatus.OK && r.Value != null)
                foreach (ObjectId id in r.Value.GetObjectIds()) items.Add(new DataItem(id));
            return items;
        }

        public int Count => Items().Count;

        /// <summary>The properties the selected objects share.</summary>
        public CommonProperties CommonProperties => new CommonProperties(this);

        public object this[int index] => Items()[index];

        public IEnumerator GetEnumerator() => Items().GetEnumerator();

        /// <summary>Raised (Reset) when the pickfirst set is set.</summary>
        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        internal void NotifyChanged() => CollectionChanged?.Invoke(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
    }
}
