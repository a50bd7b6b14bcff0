/*
 * Pairs a multi-view block reference with a label extension; lists of these make up the bubble
 * info read when editing grids.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.DatabaseServices;

public class LabelOnNodeInfo
{
    public MultiViewBlockReference mvBlockReference;
    public double LabelExtension;
}
