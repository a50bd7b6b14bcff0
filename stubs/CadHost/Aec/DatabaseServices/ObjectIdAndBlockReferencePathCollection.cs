// Stand-in for the building-design layer's ObjectIdAndBlockReferencePathCollection (a managed wrapper of its
// native list of ids with their block reference paths): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public class ObjectIdAndBlockReferencePathCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
        protected ObjectIdAndBlockReferencePathCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public static ObjectIdAndBlockReferencePathCollection Create(IntPtr unmanagedPointer, bool autoDelete) => new ObjectIdAndBlockReferencePathCollection(unmanagedPointer, autoDelete);
    }
}
