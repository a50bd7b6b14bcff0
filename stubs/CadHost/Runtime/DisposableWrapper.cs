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

        /// <summary>The native object behind the wrapper: the stand-in has none (IntPtr.Zero).</summary>
        public IntPtr UnmanagedObject => IntPtr.Zero;
    }
}
