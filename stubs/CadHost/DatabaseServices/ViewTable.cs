// Stand-in for the host's ViewTable (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ViewTable : SymbolTable
    {
        private ViewTable() { }
    }
}
