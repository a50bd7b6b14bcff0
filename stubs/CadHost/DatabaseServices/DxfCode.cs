// Stand-in for the host's DxfCode (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Group codes of values (the ones the parts use).</summary>
    public enum DxfCode
    {
        Start = 0,
        Text = 1,
        LayerName = 8,
        ExtendedDataRegAppName = 1001,
        ExtendedDataAsciiString = 1000,
        ExtendedDataHandle = 1005,
        ExtendedDataReal = 1040,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
    }
}
