// Stand-in for the host's SystemObjects (Autodesk.AutoCAD.Runtime): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The host's system objects: its dictionary of loaded services.</summary>
    public static class SystemObjects
    {
        public static Hashtable ServiceDictionary { get; } = new Hashtable();
        public static DynamicLinker DynamicLinker { get; } = new DynamicLinker();
    }
}
