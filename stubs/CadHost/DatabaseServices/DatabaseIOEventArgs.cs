// Stand-in for the host's DatabaseIOEventArgs (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The file a drawing was read from or written to.</summary>
    public class DatabaseIOEventArgs : EventArgs
    {
        public DatabaseIOEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }
}
