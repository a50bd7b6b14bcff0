// Stand-in for the host's ObjectId (Autodesk.Aec.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    /// <summary>A drawing object id with the path of block references it is reached through.</summary>
    public class ObjectId
    {
        public ObjectId() { }
        public ObjectId(Autodesk.AutoCAD.DatabaseServices.ObjectId id) { Id = id; }
        public Autodesk.AutoCAD.DatabaseServices.ObjectId Id { get; set; }
        public ObjectIdCollection BlockRefPath { get; set; } = new ObjectIdCollection();
    }
}
