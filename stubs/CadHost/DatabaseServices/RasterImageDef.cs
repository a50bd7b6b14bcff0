// Stand-in for the host's RasterImageDef (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The definition of a raster image file; definitions are kept in the named objects
    /// dictionary "ACAD_IMAGE_DICT".</summary>
    public class RasterImageDef : DBObject
    {
        public RasterImageDef() { }
        public static ObjectId GetImageDictionary(Database database)
        {
            var nod = (DBDictionary)database.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
            return nod.Contains("ACAD_IMAGE_DICT") ? nod.GetAt("ACAD_IMAGE_DICT") : ObjectId.Null;
        }
    }
}
