// Stand-in for the host's DisplayRepresentationUtility (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class DisplayRepresentationUtility
    {
        /// <summary>The name of a display representation (its Name property); "" for none.</summary>
        public static string FindDisplayRepresentationName(AcDb.DBObject obj) => obj == null ? "" : Autodesk.Aec.PropertyManagement.PropertyUtilities.getStyleName(obj.ObjectId);
    }
}
