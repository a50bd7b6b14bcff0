using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common;

using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A selection of faces that defines a geometric region
	/// </summary>
	public class FwBrepShell : FwGeometry
	{
		private IList<FwFaceSet> m_faceSets;

		/// <summary>
		/// Returns the list of FwFaceSets of this BrepShell
		/// </summary>
		public IList<FwFaceSet> FaceSets
		{
			get {return this.m_faceSets;}
		}
		private enumBrepShellType m_shellType;

		/// <summary>
		/// The type of the brep shell
		/// </summary>
		public enumBrepShellType ShellType
		{
			get {return this.m_shellType;}
			set {this.m_shellType = value;}
		}

		private bool m_alreadyDisposed = false;

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj"></param>
		public FwBrepShell(FwBrepShell obj) : base(obj)
		{
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				// Initialize must run first so the list exists before the clones are added.
				this.Initialize();
				this.m_shellType = obj.m_shellType;
				foreach (FwFaceSet faceSet in obj.m_faceSets)
				{
					// Each face set is cloned because Destroy disposes every face set in the list;
					// shared face sets would be released twice.
					m_faceSets.Add((FwFaceSet)faceSet.Clone());
				}
				GC.KeepAlive(this);
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Loading constructor
		/// </summary>
		/// <param name="hOdItem"></param>
		unsafe public FwBrepShell(OdDAIObjectId* hOdItem): base(hOdItem)
		{
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FwBrepShell()
		{
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Constructs a Brep Shell by one face set.
		/// </summary>
		/// <param name="faceSet"></param>
		public FwBrepShell(FwFaceSet faceSet)
		{
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				// The given face set is stored as is; this shell takes ownership and disposes it,
				// and a null entry is allowed.
				this.m_faceSets.Add(faceSet);
				GC.KeepAlive(this);
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		private void Initialize()
		{
			this.m_faceSets = new List<FwFaceSet>();
			this.GeometryType = enumGeoType.kBrepShell;
			// New and loaded shells default to shell-based, which ValidateData checks more
			// strictly.
			this.m_shellType = enumBrepShellType.kShellBased;
		}

		private void Destroy()
		{
			IList<FwFaceSet> temp = this.m_faceSets;
			if (temp != null)
			{
				foreach (FwFaceSet faceSet in temp)
				{
					// Null entries can be added through AddFaceSet or the constructor, so they are
					// skipped.
					if (faceSet != null)
						((IDisposable)faceSet).Dispose();
				}
				// The list is cleared, not set to null, so later calls like AddFaceSet do not hit
				// a null list.
				m_faceSets.Clear();
			}
			GC.KeepAlive(this);
		}

		public override FwGeometry Clone()
		{
			FwBrepShell newBrep = new FwBrepShell(this);
			return newBrep;
		}

		/// <summary>
		/// Adds a FwFaceSet to the internal existing set.
		/// </summary>
		/// <param name="fs"></param>
		public void AddFaceSet(FwFaceSet fs)
		{
			this.m_faceSets.Add(fs);
			GC.KeepAlive(this);
		}

		private void ValidateData()
		{
			// Only shell-based shells reject default-type face sets; other shell types accept any
			// face set.
			if (this.m_shellType == enumBrepShellType.kShellBased)
			{
				foreach (FwFaceSet faceSet in this.m_faceSets)
				{
					// A null face set in the list throws here.
					if (faceSet.FaceSetType == enumFaceSetType.kFaceSetDefault)
						throw new FwGeometryException((int)enumFWError.TypeMismatch, new object[] { "FwBrepShell" });
				}
			}
			GC.KeepAlive(this);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Face sets are disposed only on the first explicit Dispose; the base class
					// handle is released every time.
					if (!m_alreadyDisposed)
					{
						this.Destroy();
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
