// Stand-in for the host's AssocAction (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An action of an associative network.</summary>
    public class AssocAction : DBObject
    {
        public AssocAction() { }
    }
}
