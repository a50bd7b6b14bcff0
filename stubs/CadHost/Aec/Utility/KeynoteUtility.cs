// Stand-in for the host's KeynoteUtility (Autodesk.Aec.Utility): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Utility
{
    public static class KeynoteUtility
    {
        /// <summary>The keynote of a material definition; "" for none.</summary>
        public static string GetKey(AcDb.ObjectId materialId) => materialId.IsValid && materialId.GetObject(AcDb.OpenMode.ForRead) is Autodesk.Aec.DatabaseServices.MaterialDefinition m ? m.Keynote : "";
    }
}
