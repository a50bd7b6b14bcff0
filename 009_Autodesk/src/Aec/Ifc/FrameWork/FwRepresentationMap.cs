/*
 * Pairs a mapping origin coordinate with a mapped representation, optionally backed by a native
 * object reached through m_odpRepresentationMapImp. The managed parts are owned: Destroy disposes
 * both, and full disposal then releases the native object as well. m_alreadyDisposed guards this,
 * so a second Dispose does nothing. PartialDispose releases only the managed parts and leaves the
 * native link in place.
 */
using System;
using System.Runtime.InteropServices;
namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwRepresentationMap : IDisposable
	{
		private unsafe de* m_odpRepresentationMapImp;
		private FwCoordinate m_mappingOrigin;
		private FwRepresentation m_mappedRepresentation;
		private bool m_alreadyDisposed;
		private ulong m_stepId;
		/// <summary>
		/// Deep-clones the origin and the representation, but does not attach the source's native
		/// handle or copy its step ID.
		/// </summary>
		public FwRepresentationMap(FwRepresentationMap obj)
		{
			this.m_alreadyDisposed = false;
			this.Initialize();
			if (obj.m_mappingOrigin != null)
			{
				FwCoordinate mappingOrigin = obj.m_mappingOrigin;
				this.m_mappingOrigin = mappingOrigin.Clone();
			}
			if (obj.m_mappedRepresentation != null)
			{
				FwRepresentation mappedRepresentation = obj.m_mappedRepresentation;
				this.m_mappedRepresentation = mappedRepresentation.Clone();
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Stores both arguments without copying them, so they are disposed along with this map.
		/// </summary>
		public FwRepresentationMap(FwCoordinate mappingorigin, FwRepresentation mappedrepresentation)
		{
			this.m_alreadyDisposed = false;
			this.Initialize();
			this.m_mappingOrigin = mappingorigin;
			this.m_mappedRepresentation = mappedrepresentation;
		}
		/// <summary>
		/// The step ID is read only after the handle is attached.
		/// </summary>
		public unsafe FwRepresentationMap(OdDAIObjectId* hRepmap)
		{
			this.m_alreadyDisposed = false;
			this.Initialize();
			Module1.AttachObject(this.m_odpRepresentationMapImp, hRepmap);
			GC.KeepAlive(this);
			this.m_stepId = this.GetOdIfcLineNumber();
		}
		public FwRepresentationMap()
		{
			this.m_alreadyDisposed = false;
			this.Initialize();
		}
		private void DisposeManaged()
		{
			if (!this.m_alreadyDisposed)
			{
				this.Destroy();
				this.DeleteUnmanaged();
				this.m_alreadyDisposed = true;
			}
		}
		public virtual FwRepresentationMap Clone()
		{
			return new FwRepresentationMap(this);
		}
		public unsafe void SetHandle(OdDAIObjectId* hRoot)
		{
			Module1.AttachObject(this.m_odpRepresentationMapImp, hRoot);
			GC.KeepAlive(this);
		}
		public FwCoordinate MappingOrigin
		{
			get
			{
				return this.m_mappingOrigin;
			}
			set
			{
				this.m_mappingOrigin = value;
			}
		}
		public FwRepresentation MappedRepresentation
		{
			get
			{
				return this.m_mappedRepresentation;
			}
			set
			{
				this.m_mappedRepresentation = value;
			}
		}
		public ulong GetStepID()
		{
			return this.m_stepId;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasOdHandle()
		{
			bool result = Module1.HasObject(this.m_odpRepresentationMapImp);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Fills the caller-provided buffer through GetOdHandle and returns the same pointer, so
		/// the call can be used inline.
		/// </summary>
		public unsafe OdDAIObjectId* GetOdIfcHandle(OdDAIObjectId* handle)
		{
			this.GetOdHandle(handle);
			return handle;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasOdIfcHandle()
		{
			return this.HasOdHandle();
		}
		/// <summary>
		/// Unlike Dispose, this does not set m_alreadyDisposed or release the native object.
		/// Because the fields are nulled, a later Dispose will not dispose these parts again.
		/// </summary>
		public void PartialDispose()
		{
			if (this.m_mappedRepresentation != null)
			{
				this.m_mappedRepresentation.Dispose();
				this.m_mappedRepresentation = null;
			}
			if (this.m_mappingOrigin != null)
			{
				this.m_mappingOrigin.Dispose();
				this.m_mappingOrigin = null;
			}
		}
		/// <summary>
		/// Destroys the native object before freeing its wrapper memory; the null check makes this
		/// a no-op when no native wrapper exists.
		/// </summary>
		protected unsafe void DeleteUnmanaged()
		{
			if (this.m_odpRepresentationMapImp != null)
			{
				Module1.DestroyObject(this.m_odpRepresentationMapImp);
				Module1.delete((void*)this.m_odpRepresentationMapImp, 16uL);
			}
			GC.KeepAlive(this);
		}
		private void Destroy()
		{
			if (this.m_mappedRepresentation != null)
			{
				this.m_mappedRepresentation.Dispose();
				this.m_mappedRepresentation = null;
			}
			if (this.m_mappingOrigin != null)
			{
				this.m_mappingOrigin.Dispose();
				this.m_mappingOrigin = null;
			}
		}
		/// <summary>
		/// With disposing false, managed fields are left alone and OnFinalize is called instead.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
				return;
			}
			this.OnFinalize();
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
