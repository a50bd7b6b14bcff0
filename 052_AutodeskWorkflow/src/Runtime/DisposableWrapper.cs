using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.Runtime
{
    /// <summary>
    /// Framework class. All wrapper classes for native workflow objects must inherit
    /// from this class. A wrapper class contains a single field member which holds
    /// a pointer to the native object in question. Thanks to the deterministic garbage
    /// collection of IJW, and the fact that the only field member of a derived class must
    /// be of type DisposableWrapper, it is possible to correctly deallocate the native
    /// object at the time when a wrapper object is destructed.
    /// </summary>
    public abstract unsafe partial class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// IntPtr.Zero means no native object is held; IsDisposed, Equals and GetHashCode all read
        /// this field.
        /// </summary>
        private IntPtr _imp;
        /// <summary>
        /// True when this wrapper owns the native object; Attach and Detach keep finalizer
        /// registration in step with it.
        /// </summary>
        private bool _autoDelete;

        /// <summary>
        /// Derived classes can override this function to provide for custom deallocation of an unmanaged
        /// native object. The container class will call this function only if the current wrapper
        /// object was determined to own the native object (<see cref="AutoDelete"/> == true), and
        /// the native object is not null.
        /// </summary>
        protected abstract void DeleteUnmanagedObject();

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IntPtr UnmanagedObject
        {
            get
            {
                // Keeps the wrapper reachable up to here so its finalizer cannot run while the
                // pointer is being read.
                GC.KeepAlive(this);
                return _imp;
            }
        }

        /// <summary>
        /// A handy getter member for checking if this wrapper contains a NULL native pointer or
        /// whether it contains a valid one.
        /// </summary>
        /// <value>Returns true if this wrapper contains a NULL native pointer, or false
        /// if it contains a valid one.</value>
        public bool IsDisposed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                GC.KeepAlive(this);
                return _imp == IntPtr.Zero;
            }
        }

        /// <summary>
        /// A settable flag indicating whether the native object contained within should be released when
        /// this wrapper is destructed by the CLR.
        /// </summary>
        /// <remarks>
        /// It is dangerous to change this value because it does not introduce any void* casting
        /// and will cause a memory leak if the property was set to true when the native object went out.
        /// The safest way to use this property is to not touch it and use the right flavor of the
        /// native constructor.
        /// </remarks>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool AutoDelete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _autoDelete;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            internal set
            {
                // Ownership is switched by detaching and re-attaching the same pointer, so
                // finalizer registration follows the new flag; a wrapper holding no pointer makes
                // Attach throw InvalidOperationException.
                if (_autoDelete != value)
                {
                    IntPtr obj = _imp;
                    Detach();
                    Attach(obj, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Protected constructor, can only be invoked from derived classes.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
        protected DisposableWrapper(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            // Starts as owner to match a fresh object being registered for finalization; Attach
            // then suppresses finalization when autoDelete is false. A zero pointer throws.
            _autoDelete = true;
            Attach(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// Protected constructor, can only be invoked from derived classes.
        /// </summary>
        /// <remarks>
        /// This version of the constructor will be used by Workflow wrapper classes in cases
        /// where the wrapped unmanaged pointer will be assigned later through a call to Attach().
        /// </remarks>
        protected DisposableWrapper()
        {
            _autoDelete = true;
            // Leaves the pointer zero, ownership false and finalization suppressed; a later Attach
            // with true re-registers it.
            Detach();
        }

        /// <summary>
        /// This destructor will run only if the Dispose method
        /// does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// </summary>
        ~DisposableWrapper()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in term of
            // readability and maintainability.
            Dispose(false);
        }

        private void ReleaseResources()
        {
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// Deletes the native object when this wrapper owns it and holds one, then drops the
        /// pointer, so IsDisposed reads true afterwards.
        /// </summary>
        private void DisposeUnmanagedResources()
        {
            if (_autoDelete && _imp != IntPtr.Zero)
            {
                DeleteUnmanagedObject();
            }
            Detach();
        }

        /// <summary>
        /// Resets the native pointer contained in this wrapper object to NULL (zero), and disables
        /// resource finalization for this wrapper.
        /// </summary>
        /// <remarks>
        /// Warning: note that calling this method will reset AutoDelete to false by default!
        /// </remarks>
        internal void Detach()
        {
            // Only drops the pointer; the native object is not freed here.
            _imp = IntPtr.Zero;

            // Suppresses only when owning, since a non-owning wrapper is already off the
            // finalization queue.
            if (_autoDelete)
            {
                GC.SuppressFinalize(this);
            }
            _autoDelete = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resets wrapper to contain a new pointer specified as a parameter.
        /// Optionally disables resource finalization for this wrapper.
        /// </summary>
        internal void Attach(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool deleteUnmanaged)
        {
            // A zero pointer, or any pointer while one is already held, is rejected; call Detach
            // first to swap pointers.
            if (unmanagedPointer == IntPtr.Zero || _imp == unmanagedPointer || _imp != IntPtr.Zero)
            {
                throw new InvalidOperationException();
            }
            else
            {
                _imp = unmanagedPointer;
                // Going from owner to non-owner takes the wrapper off the finalization queue;
                // going from non-owner to owner puts it back.
                if (_autoDelete && !deleteUnmanaged)
                {
                    GC.SuppressFinalize(this);
                }
                else if (!_autoDelete && deleteUnmanaged)
                {
                    GC.ReRegisterForFinalize(this);
                }
                _autoDelete = deleteUnmanaged;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Factory method used by the container classes to create wrapper objects.
        /// Derived classes should not override this method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
        public static DisposableWrapper Create(Type type, IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            // The type needs an instance constructor taking exactly (IntPtr, bool), public or not;
            // otherwise Activator throws MissingMethodException.
            return (DisposableWrapper)Activator.CreateInstance(type, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.ExactBinding, null, new object[] { unmanagedPointer, autoDelete }, null, null);
        }

        /// <summary>
        /// Overriden Object.Equals().
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            DisposableWrapper wrapper = obj as DisposableWrapper;

            if (wrapper == null)
            {
                return false;
            }

            GC.KeepAlive(this);

            // Wrappers are equal when they hold the same native pointer, so two detached wrappers
            // are also equal.
            return ((IntPtr)this._imp == wrapper._imp);
        }

        /// <summary>
        /// Overriden Object.!=().
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator != (DisposableWrapper a, DisposableWrapper b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Overriden Object.operator ==().
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator == (DisposableWrapper a, DisposableWrapper b)
        {
            // Casts to object so the null check does not call this operator again.
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Overriden Object.GetHashCode().
        /// </summary>
        public override int GetHashCode()
        {
            GC.KeepAlive(this);
            // Keeps only the low 32 bits, so distinct pointers may collide, while equal pointers
            // still hash equal. The hash changes after Attach or Detach, so do not re-attach a
            // wrapper used as a key.
            return (int) this._imp.ToInt64();
        }

        /// <summary>
        /// Implementation of IDispose interface. Classes other than this one should not override it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in DisposeUnmanagedResources; disposing only tells whether the call
            // came from Dispose() or from the finalizer.
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        /// <summary>
        /// Implementation of IDispose interface. Classes other than this one should not override it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After the explicit release, keeps the finalizer from running it a second time.
            GC.SuppressFinalize(this);
        }
    }
}
