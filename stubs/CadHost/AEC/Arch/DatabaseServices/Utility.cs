// Stand-in for the building-design layer's architectural utilities: not the real host.
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Utility
    {
        public static StringCollection GetAvailableWallEndcapStyleNames(Database database) => Names(database, false);

        public static StringCollection GetAvailableOpeningEndcapStyleNames(Database database) => Names(database, true);

        private static StringCollection Names(Database database, bool forOpenings)
        {
            var names = new StringCollection();
            foreach (DBObject obj in database.AllObjects())
                if (obj is EndcapStyle s && !s.IsErased && s.ForOpenings == forOpenings) names.Add(s.Name);
            return names;
        }
    }
}
