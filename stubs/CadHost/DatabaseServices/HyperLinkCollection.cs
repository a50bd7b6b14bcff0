// Stand-in for the host's HyperLinkCollection (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The links of an entity.</summary>
    public class HyperLinkCollection : System.Collections.ObjectModel.Collection<HyperLink>
    {
    }
}
