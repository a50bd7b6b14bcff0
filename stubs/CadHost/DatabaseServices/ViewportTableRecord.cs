// Stand-in for the host's ViewportTableRecord (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewportTableRecord : SymbolTableRecord
    {
        public ViewportTableRecord() { }
    }
}
