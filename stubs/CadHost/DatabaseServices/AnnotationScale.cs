// Stand-in for the host's AnnotationScale (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An annotation scale: a named context of the "ACDB_ANNOTATIONSCALES" collection.</summary>
    public class AnnotationScale : ObjectContext
    {
        public AnnotationScale(string name) : base(name) { }
    }
}
