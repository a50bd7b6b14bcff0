// Stand-in for the host's LinetypeTableRecord (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class LinetypeTableRecord : SymbolTableRecord
    {
        public LinetypeTableRecord() { }
    }
}
