// Stand-in for the building-design layer's display representation manager: not the real host. The drawing's
// display configuration (its first DisplayConfiguration object) is the one of the current viewport.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DisplayRepresentationManager
    {
        private readonly Database database;

        public DisplayRepresentationManager(Database database) { this.database = database; }

        public Autodesk.AutoCAD.DatabaseServices.ObjectId DisplayConfigurationIdForCurrentViewport
        {
            get
            {
                foreach (DBObject obj in database.AllObjects())
                    if (obj is DisplayConfiguration && !obj.IsErased) return obj.ObjectId;
                return Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            }
        }
    }
}
