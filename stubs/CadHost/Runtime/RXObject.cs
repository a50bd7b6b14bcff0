// Stand-in for the host CAD program's RXObject: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class RXObject : DisposableWrapper
    {
        public static RXClass GetClass(Type type) => RXClass.GetClass(type);
        public RXClass GetRXClass() => RXClass.GetClass(GetType());

        /// <summary>Host objects known by their native address (the stand-in has no native objects:
        /// only what was added here is found).</summary>
        internal static readonly System.Collections.Generic.Dictionary<IntPtr, object> NativeObjects = new System.Collections.Generic.Dictionary<IntPtr, object>();

        /// <summary>The managed wrapper of a native object: null for a null address.</summary>
        public static object Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero) return null;
            lock (NativeObjects)
            {
                if (NativeObjects.TryGetValue(unmanagedPointer, out var obj)) return obj;
            }
            throw new ArgumentException("no host object at this address", nameof(unmanagedPointer));
        }
        protected RXObject() { }
        protected RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
