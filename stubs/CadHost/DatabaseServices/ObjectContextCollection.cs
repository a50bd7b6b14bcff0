// Stand-in for the host CAD program's ObjectContextCollection (the contexts of one kind in a drawing): not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectContextCollection : Runtime.RXObject, IEnumerable
    {
        private readonly List<ObjectContext> contexts = new List<ObjectContext>();
        private ObjectContext current;

        internal ObjectContextCollection(string name) { Name = name; }

        public string Name { get; }

        public ObjectContext CurrentContext
        {
            get => current;
            set { if (value != null && !contexts.Contains(value)) throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound, "eKeyNotFound: " + value.Name); current = value; }
        }

        public ObjectContext GetContext(string name) => contexts.Find(c => string.Equals(c.Name, name, System.StringComparison.OrdinalIgnoreCase));
        public bool HasContext(string name) => GetContext(name) != null;

        public void AddContext(ObjectContext context)
        {
            if (HasContext(context.Name)) throw new Runtime.Exception(Runtime.ErrorStatus.DuplicateKey, "eDuplicateKey: " + context.Name);
            context.CollectionName = Name;
            context.MakeResident();
            contexts.Add(context);
            if (current == null) current = context;
        }

        public IEnumerator GetEnumerator() => contexts.ToArray().GetEnumerator();
    }
}
