// Stand-in for the host's IAcadObject (Autodesk.AutoCAD.Interop.Common): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Interop.Common
{
    /// <summary>The automation object of a drawing object.</summary>
    public interface IAcadObject
    {
    }
}
