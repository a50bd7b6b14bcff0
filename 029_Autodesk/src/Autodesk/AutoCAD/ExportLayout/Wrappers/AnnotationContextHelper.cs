using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    /// <summary>
    /// Placeholder type with no members yet.
    /// </summary>
    public sealed class AnnotationContextHelper
    {
    }
}
