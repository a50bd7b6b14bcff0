// Stand-in for the host's UnderlayReference (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A reference to an underlay (DWF, DGN, PDF) file.</summary>
    public abstract class UnderlayReference : Entity
    {
        private string name;
        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
    }
}
