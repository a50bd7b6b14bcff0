// Stand-in for the host's PropertyDataServices (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.
using System;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public static class PropertyDataServices
    {
        /// <summary>The property sets (PropertySet objects) attached to the object: those whose target it is.</summary>
        public static AcDb.ObjectIdCollection GetPropertySets(AcDb.DBObject obj) { var ids = new AcDb.ObjectIdCollection(); if (obj?.Database == null) return ids; foreach (var o in obj.Database.AllObjects()) if (o is PropertySet s && !s.IsErased && s.TargetId == obj.ObjectId) ids.Add(s.ObjectId); return ids; }
        /// <summary>The property sets of an object reached through block references: those of the object itself.</summary>
        public static AcDb.ObjectIdCollection GetPropertySets(AcDb.ObjectId objectId, AcDb.ObjectId firstReferenceId, AcDb.ObjectIdCollection blockRefPath) => GetPropertySets(objectId.GetObject(AcDb.OpenMode.ForRead));
        /// <summary>The value as text (a failed read gives its error status).</summary>
        public static object FormatValue(AcDb.ObjectId formatId, string unitType, object value, Autodesk.AutoCAD.Runtime.ErrorStatus status) => status != Autodesk.AutoCAD.Runtime.ErrorStatus.OK ? "e" + status : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) + (string.IsNullOrEmpty(unitType) ? "" : " " + unitType);
    }
}
