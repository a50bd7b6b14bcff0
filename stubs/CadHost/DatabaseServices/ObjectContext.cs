// Stand-in for the host CAD program's ObjectContext (one context, e.g. an annotation scale, that objects can show in): not the real host.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class ObjectContext : Runtime.RXObject
    {
        private static long lastIdentifier;
        private string name = "";

        public virtual string Name { get => name; set => name = value ?? ""; }
        public string CollectionName { get; internal set; } = "";

        /// <summary>Non-zero once the context belongs to a drawing's context collection.</summary>
        public IntPtr UniqueIdentifier { get; private set; }

        internal void MakeResident() { if (UniqueIdentifier == IntPtr.Zero) UniqueIdentifier = new IntPtr(System.Threading.Interlocked.Increment(ref lastIdentifier)); }
    }
}
