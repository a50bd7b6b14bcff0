// Stand-in for the building-design layer's renovation (refurbishment) manager: not the real host. The mode
// is kept per drawing for the session.
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class RefurbishManager
    {
        private static readonly ConditionalWeakTable<Database, object> modeOn = new ConditionalWeakTable<Database, object>();

        public static bool IsRefurbishmentMode(Database database) => modeOn.TryGetValue(database, out _);

        public static void SetRefurbishmentMode(Database database, bool on)
        {
            modeOn.Remove(database);
            if (on) modeOn.Add(database, true);
        }
    }
}
