// Stand-in for the host's TextStyleTableRecord (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A text style: its font file.</summary>
    public class TextStyleTableRecord : SymbolTableRecord
    {
        private string fileName = "";
        public TextStyleTableRecord() { }
        public string FileName { get => fileName; set { AssertWriteEnabled(); fileName = value; } }
    }
}
