using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    /// <summary>
    /// Helps with the annotation scale contexts of objects.
    /// </summary>
    public sealed class AnnotationContextHelper
    {
        /// <summary>
        /// Removes every annotation scale context from the object, so it shows at no scale of its own.
        /// </summary>
        public static void RemoveAllContexts(DBObject obj)
        {
            if (obj == null || obj.Database == null)
            {
                return;
            }
            ObjectContextCollection scales = obj.Database.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES");
            foreach (ObjectContext context in scales)
            {
                if (obj.HasContext(context))
                {
                    obj.RemoveContext(context);
                }
            }
        }
    }
}
