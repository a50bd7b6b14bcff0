// Stand-in for the host's property framework (_GGetVerticesPropertyDescriptorShort): not the real
// host. Its value is the list of the points that the entity's MethodGet(short index) gives for the
// indexes 0, 1, 2 ... until the entity refuses one (at most four: solids and traces).
using System;
using System.Collections;
using System.Reflection;

namespace Autodesk.Aec.PropertyManagement
{
    public class _GGetVerticesPropertyDescriptorShort<TENTITY> : SimplePropertyDescriptor
    {
        public _GGetVerticesPropertyDescriptorShort(string property, LocalizableString locName)
        {
            Name = property;
            DisplayName = locName.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public string MethodGet { get; set; }

        public override object getPropertyValue(object obj)
        {
            if (!(obj is TENTITY) || MethodGet == null) return null;
            MethodInfo method = obj.GetType().GetMethod(MethodGet, new[] { typeof(short) });
            if (method == null) return null;
            Autodesk.AutoCAD.Geometry.Point3dCollection points = new Autodesk.AutoCAD.Geometry.Point3dCollection();
            for (short i = 0; i < 4; i++)
            {
                try { points.Add((Autodesk.AutoCAD.Geometry.Point3d)method.Invoke(obj, new object[] { i })); }
                catch (TargetInvocationException) { break; }
            }
            return points;
        }
    }
}
