// Stand-in for the host's AssocVariable (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A named variable of an associative network, with its expression.</summary>
    public class AssocVariable : AssocAction
    {
        private string name;
        private string expression;
        public AssocVariable() { }
        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
        public string Expression { get => expression; set { AssertWriteEnabled(); expression = value; } }
    }
}
