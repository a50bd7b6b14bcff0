// Stand-in for the host's Utility (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class Utility
    {
        /// <summary>Whether the entity bounds spaces (its own setting); other objects leave the value as it is.</summary>
        public static void GetAutomaticallyBoundSpaces(AcDb.DBObject obj, AcDb.ObjectIdCollection blockRefPath, ref AutomaticSpaceBoundary source) { if (obj is Entity e) source = e.BoundSpaces; }
    }
}
