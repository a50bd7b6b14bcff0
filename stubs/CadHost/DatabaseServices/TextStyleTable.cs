// Stand-in for the host's TextStyleTable (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class TextStyleTable : SymbolTable
    {
        private TextStyleTable() { }
    }
}
