// Stand-in for the host's MTextUnformatter (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The plain text of an mtext: its formatting codes removed.</summary>
    public static class MTextUnformatter
    {
        public static string GetUnformattedText(MText mtext) => mtext.Text;
    }
}
