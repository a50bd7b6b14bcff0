using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// A half-space solid clipped by a box; it owns the box and releases it once, when disposed.
  /// </summary>
  public class FwBoxedHalfSpace : FwHalfSpaceSolid
  {
    public FwBoxedHalfSpace(FwBoxedHalfSpace obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kBoxedHalfSpace;
        this.m_box = (FwBlock) null;
        // Deep copy, so the clone and the source can each dispose their own box; a source with no
        // box, such as one loaded from a handle, gives a copy with none.
        if (obj.m_box != null)
          this.m_box = (FwBlock) obj.m_box.Clone();

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        // constructed is still false only when a step above threw, so the partly built base is released
        // before the exception leaves.
        if (!constructed)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Built from a model handle; the box stays null here and is not filled by this constructor.
    /// </summary>
    unsafe public FwBoxedHalfSpace(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kBoxedHalfSpace;
        this.m_box = (FwBlock) null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    // Constructor for FwBoxedHalfSpace
    //***************************************************************
    // The BaseSurface defining the half space shall not be a CurveBoundedPlane.
    //***************************************************************
    // REMARKS:
    // The box is not copied; it is released by this object.
    //***************************************************************
    public FwBoxedHalfSpace(FwBlock box, FwSurface baseSurface, bool agreement)
      : base(baseSurface, agreement)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kBoxedHalfSpace;
        this.m_box = box;

        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    private void DisposeOnce()
    {
      // Guards against a second Dispose call releasing the box twice.
      if (!this.m_alreadyDisposed)
      {
        this.Destroy();
        this.m_alreadyDisposed = true;
      }
    }

    public override FwGeometry Clone()
    {
      return new FwBoxedHalfSpace(this);
    }

    public FwBlock Box
    {
      get
      {
        return this.m_box;
      }
    }

    // Initialize
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.GeometryType = enumGeoType.kBoxedHalfSpace; // Put the correct base type.
      this.m_box = (FwBlock)null;
    }

    // Destroy
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Releases allocated memory for data elements.
    //-----------------------------------------------------
    void Destroy()
    {
      // Copied to a local and the field is nulled after release, so a later Destroy finds nothing
      // to free.
      FwBlock box = this.m_box;
      if(box != null)
      {
        box.Dispose();
        this.m_box = (FwBlock) null;
      }
    }

    // ValidateData
    //-----------------------------------------------------
    // This function is used to validate data attributes of the
    // geometry. It is usually called by the constructor after the
    // data is read, and by the Generate function before the data
    // childrens of the geometry are generated.
    //-----------------------------------------------------
    void ValidateData()
    {
      // The BaseSurface defining the half space shall not be a CurveBoundedPlane
      if(this.m_baseSurface.IsIfcCurveBoundedPlane() == true)
      {
        {
          object[] messageArguments = new object[] { nameof(FwBoxedHalfSpace), "The BaseSurface defining the half space shall not be a Curve Bounded Plane" };
          throw new FwGeometryException(1001, messageArguments);
        }
      }
      GC.KeepAlive(this);
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          // The finally makes sure the base part is released even if releasing the box throws.
          DisposeOnce();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(disposing);
    }

    private FwBlock m_box;
    private bool m_alreadyDisposed;
  }
}
