// Stand-in for the host CAD program's RXObject: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class RXObject : DisposableWrapper
    {
        public static RXClass GetClass(Type type) => RXClass.GetClass(type);
        public RXClass GetRXClass() => RXClass.GetClass(GetType());

        protected RXObject() { }
        protected RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
