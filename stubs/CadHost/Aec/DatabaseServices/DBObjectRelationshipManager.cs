// Stand-in for the building-design layer's object relationship manager: not the real host.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.DatabaseServices
{
    public class DBObjectRelationshipManager
    {
        private readonly Database database;

        public DBObjectRelationshipManager(Database database) { this.database = database; }

        /// <summary>The drawing's objects of the class (exactly it, or also derived classes), not erased.</summary>
        public ObjectIdCollection GetObjectsOfType(RXClass objectClass, bool includeDerived)
        {
            var ids = new ObjectIdCollection();
            foreach (DBObject obj in database.AllObjects())
            {
                if (obj.IsErased) continue;
                var type = obj.GetType();
                if (type == objectClass.Type || (includeDerived && objectClass.Type.IsAssignableFrom(type)))
                    ids.Add(obj.ObjectId);
            }
            return ids;
        }
    }
}
