// Stand-in for the host's AssocDependency (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A dependency of an associative action on an object.</summary>
    public class AssocDependency : DBObject
    {
        private ObjectId dependentOnObject;
        public AssocDependency() { }
        public ObjectId DependentOnObject { get => dependentOnObject; set { AssertWriteEnabled(); dependentOnObject = value; } }

        /// <summary>The first dependency (not erased) on the object; Null when none.</summary>
        public static ObjectId GetFirstDependencyOnObject(DBObject obj)
        {
            if (obj.Database == null) return ObjectId.Null;
            foreach (var o in obj.Database.AllObjects())
                if (o is AssocDependency d && !d.IsErased && d.DependentOnObject == obj.ObjectId) return d.ObjectId;
            return ObjectId.Null;
        }
    }
}
