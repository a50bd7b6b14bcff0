// Stand-in for the host CAD program's DisposableWrapper: not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class DisposableWrapper : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            DeleteUnmanagedObject();
            IsDisposed = true;
        }

        protected virtual void DeleteUnmanagedObject() { }

        /// <summary>The address of the wrapped native object; the stand-in wraps none, so it is zero
        /// unless a wrapper was made from an address.</summary>
        public IntPtr UnmanagedObject { get; private set; }
        public bool AutoDelete { get; set; }

        protected DisposableWrapper() { }
        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete) { UnmanagedObject = unmanagedPointer; AutoDelete = autoDelete; }
    }
}
