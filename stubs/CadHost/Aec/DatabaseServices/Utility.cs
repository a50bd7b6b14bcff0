// Stand-in for the host's Utility (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class Utility
    {
        /// <summary>Whether a drawing object bounds spaces: its setting "BoundSpaces" (Yes, No, ByStyle; the
        /// drawing text keeps it with the object), No when it has none.</summary>
        public static void GetAutomaticallyBoundSpaces(AcDb.DBObject obj, AcDb.ObjectIdCollection blockRefPath, ref AutomaticSpaceBoundary source)
        {
            source = obj.ExtraProperties.TryGetValue("BoundSpaces", out var text) && System.Enum.TryParse(text, true, out AutomaticSpaceBoundary value) ? value : AutomaticSpaceBoundary.No;
        }
    

        /// <summary>Whether the mass element's body has faces that can be joined (the stand-in: more than one face).</summary>
        public static bool MassElementHasFacesToJoin(AcDb.ObjectId massElementId)
        {
            using (AcDb.Transaction t = massElementId.Database.TransactionManager.StartOpenCloseTransaction())
            {
                var mass = t.GetObject(massElementId, AcDb.OpenMode.ForRead) as MassElement;
                return mass != null && mass.Body != null && mass.Body.Faces.Count > 1;
            }
        }
    }
}
