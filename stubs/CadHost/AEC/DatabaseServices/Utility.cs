// Stand-in for the building-design layer's general utilities: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class Utility
    {
        /// <summary>Whether the mass element's body has faces that can be joined (the stand-in: more than one face).</summary>
        public static bool MassElementHasFacesToJoin(ObjectId massElementId)
        {
            using (Transaction t = massElementId.Database.TransactionManager.StartOpenCloseTransaction())
            {
                var mass = t.GetObject(massElementId, OpenMode.ForRead) as MassElement;
                return mass != null && mass.Body != null && mass.Body.Faces.Count > 1;
            }
        }
    }
}
