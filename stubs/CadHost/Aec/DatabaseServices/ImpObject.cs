// Stand-in for the building-design layer's ImpObject (a managed wrapper of one of its native objects): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class ImpObject : Autodesk.AutoCAD.Runtime.RXObject
    {
        protected ImpObject() { }
        protected internal ImpObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
