// Stand-in for the building-design layer's drawing setup variables object: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.ApplicationServices
{
    public class DrawingSetupVariables : DBObject
    {
        /// <summary>The drawing's setup variables object; created when asked (createIfNotFound), else Null when absent.</summary>
        public static ObjectId GetInstance(Database database, bool createIfNotFound)
        {
            foreach (DBObject obj in database.AllObjects())
                if (obj is DrawingSetupVariables && !obj.IsErased) return obj.ObjectId;
            return createIfNotFound ? database.AddDBObject(new DrawingSetupVariables()) : ObjectId.Null;
        }
    }
}
