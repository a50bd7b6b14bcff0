/*
 * Repackages the vertex list read by the int-indexed vertices descriptor as per-scale
 * representation points. When the base result is a Point3dCollection, the entity is checked for
 * annotation scale support. A supported entity gets each of its vertices wrapped. Any other entity
 * gets a collection of the same length built from empty points. Any other kind of base result
 * becomes null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class _GAnnoPerScaleRepVerticesDescriptorInt<TTYPE> : _GGetVerticesPropertyDescriptorInt<TTYPE>
    {
        public _GAnnoPerScaleRepVerticesDescriptorInt(string name, LocalizableString locName) :
            base(name, locName) { }

        public _GAnnoPerScaleRepVerticesDescriptorInt(string name, LocalizableString locName, 
                                                      BuiltinType type, UserInterfaceEditorType editor) : 
            base(name, locName, type, editor) { }

        private _GAnnoPerScaleRepVerticesDescriptorInt() : base("Dummy", new LocalizableString("Dummy")) { }

        public override object getPropertyValue(object obj)
        {
            object ret = base.getPropertyValue(obj);
            if (ret is Point3dCollection)
            {
                Point3dCollection rawVertices = ret as Point3dCollection;
                if (AnnoPerScaleRep.Utilities.doesEntitySupportCannoscale(obj))
                {
                    return packageVertices(rawVertices);
                }
                else
                {
                    return packageUnsupportedScaleMessage(rawVertices);
                }
            }
            // A null base value, or one that is not a Point3dCollection, gives null.
            return null;
        }

        private object packageVertices(Point3dCollection rawVertices)
        {
            AnnoPerScaleRep.Point3dCollection vertices = new AnnoPerScaleRep.Point3dCollection();
            System.Collections.IEnumerator  iter = rawVertices.GetEnumerator();
            while (iter.MoveNext())
            {
                // Vertices keep their enumeration order, and each raw point is passed to the
                // AnnoPerScaleRep.Point3d constructor as an object.
                vertices.Add(new AnnoPerScaleRep.Point3d(iter.Current));
            }
            return vertices;
        }

        private object packageUnsupportedScaleMessage(Point3dCollection rawVertices)
        {
            AnnoPerScaleRep.Point3dCollection vertices = new AnnoPerScaleRep.Point3dCollection();
            AnnoPerScaleRep.Point3d rawPoint = new AnnoPerScaleRep.Point3d();

            // For three raw vertices the result has three entries built from the empty point, so
            // the count matches the entity while no real coordinates are carried.
            AnnoPerScaleRep.Utilities.populateCollection(vertices, rawPoint, rawVertices.Count);
            return vertices;
        }
    }
}
