// Stand-in for the host CAD program's Group (a named set of entities, kept in ACAD_GROUP): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Group : DBObject
    {
        private List<ObjectId> entities = new List<ObjectId>();
        private string description = "";
        private bool selectable = true;
        private bool isAnonymous;

        public Group() { }
        public Group(string grpDesc, bool selectable) { description = grpDesc ?? ""; this.selectable = selectable; }

        public string Description { get => description; set { AssertWriteEnabled(); description = value ?? ""; } }
        public bool Selectable { get => selectable; set { AssertWriteEnabled(); selectable = value; } }
        public bool IsAnonymous => isAnonymous;
        public int NumEntities => entities.Count;

        public void SetAnonymous() { AssertWriteEnabled(); isAnonymous = true; }
        public bool Has(Entity entity) => entity != null && entities.Contains(entity.ObjectId);
        public void Append(ObjectId id) { AssertWriteEnabled(); if (!entities.Contains(id)) entities.Add(id); }
        public void Remove(ObjectId id) { AssertWriteEnabled(); entities.Remove(id); }
        public ObjectId[] GetAllEntityIds() => entities.ToArray();
    }
}
