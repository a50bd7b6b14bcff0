// Stand-in for the host's HatchPatternType (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum HatchPatternType
    {
        UserDefined,
        PreDefined,
        CustomDefined,
    }
}
