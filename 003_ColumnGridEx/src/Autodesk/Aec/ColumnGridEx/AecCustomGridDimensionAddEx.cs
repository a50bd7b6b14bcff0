using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.DatabaseServices;


using System.Windows.Forms;

namespace Autodesk.Aec.ColumnGridEx
{
    /// <summary>
    /// (Modified) Add Column Grid With Dimension Linked
    /// </summary>
    class AecCustomGridDimensionAddEx
    {
    }
}
