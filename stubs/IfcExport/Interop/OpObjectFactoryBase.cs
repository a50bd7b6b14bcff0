// Stand-in for the host IFC export module's OpObjectFactoryBase: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Makes the export objects of the drawing classes it lists (ObjectTypes), except the filtered class names.</summary>
    public abstract class OpObjectFactoryBase
    {
        public IList<OpObjectType> ObjectTypes { get; } = new List<OpObjectType>();
        public IList<string> FilteredObjectTypes { get; } = new List<string>();

        /// <summary>True when the object's class is one of ObjectTypes (or derives from one) and its name is not filtered.</summary>
        public bool Handles(ObjectId id)
        {
            var cls = id.ObjectClass;
            if (cls == null || FilteredObjectTypes.Contains(cls.Name)) return false;
            foreach (var t in ObjectTypes)
                if (cls.IsDerivedFrom(t.RXClass)) return true;
            return false;
        }

        public abstract OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, OpSpatialContainerBase container);
        public abstract OpObjectBase CreateObject(ObjectId id, Matrix3d transformation, TransactionManager tm, bool alwaysReturnObject, OpSpatialContainerBase container);
        public abstract OpObjectBase CreateObject(FwObjectBase fwObj);
        public abstract void Sort(ref ObjectIdCollection ids, TransactionManager tm);
    }
}
