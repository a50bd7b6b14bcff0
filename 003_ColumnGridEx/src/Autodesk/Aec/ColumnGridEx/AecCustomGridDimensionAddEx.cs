using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.Aec.Structural.Runtime;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate.GridLine;
using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate.UIElements;

using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate;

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
