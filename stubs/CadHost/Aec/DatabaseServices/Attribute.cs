// Stand-in for the building-design layer's Attribute (base of its typed attribute wrappers): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Attribute : ImpObject
    {
        protected Attribute() { }
        protected internal Attribute(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
