// Stand-in for the host's UnderlayDefinition (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The definition of an underlay file, kept in a named objects dictionary of its kind.</summary>
    public abstract class UnderlayDefinition : DBObject
    {
        /// <summary>The named objects dictionary key under which definitions of the type are kept.</summary>
        public static string GetDictionaryKey(Type underlayDefinitionType)
        {
            if (underlayDefinitionType == typeof(DgnDefinition)) return "ACAD_DGNDEFINITIONS";
            if (underlayDefinitionType == typeof(DwfDefinition)) return "ACAD_DWFDEFINITIONS";
            if (underlayDefinitionType == typeof(PdfDefinition)) return "ACAD_PDFDEFINITIONS";
            throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.InvalidInput, "Not an underlay definition type");
        }
    }
}
