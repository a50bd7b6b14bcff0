/*
 * Holds a solid made of one outer face set plus a list of void face sets, each set to the closed
 * face-set type. Face sets passed to the constructor or to AddVoid are taken over, not copied, and
 * Destroy disposes them, while the copy constructor clones every part so the source and copy
 * release their own. Dispose runs Destroy once through DisposeOnce, then always releases the base.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
  public class FwBrepSolid : FwSolid
  {
    public FwBrepSolid(FwBrepSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        // Initialize does not set Dim, so it is copied from the source here.
        this.Dim = obj.Dim;

        if (obj.m_faceSet != null)
          this.m_faceSet = (FwFaceSet) obj.m_faceSet.Clone();
        // Each void is cloned so the copy never shares face sets with the source; an empty list
        // gives an empty copy.
        using(List<FwFaceSet>.Enumerator enumerator = obj.m_voids.GetEnumerator())
        {
          while(enumerator.MoveNext())
          {
            FwFaceSet current = enumerator.Current;
            this.m_voids.Add((FwFaceSet) current.Clone());
          }
        }
        // The cloned outer set is forced to the closed type, as in the other constructors; a
        // source without one leaves the copy without one.
        if (this.m_faceSet != null)
          this.m_faceSet.FaceSetType = enumFaceSetType.kFaceSetClose;


        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    unsafe public FwBrepSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.Initialize();
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// The caller hands over the face set and must not dispose it. A null face set throws at the
    /// type assignment, and the finally then releases the base.
    /// </summary>
    public FwBrepSolid(FwFaceSet faceSet)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.m_faceSet = faceSet;
        faceSet.FaceSetType = enumFaceSetType.kFaceSetClose;

        GC.KeepAlive(this);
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
      if (!this.m_alreadyDisposed)
      {
        this.Destroy();
        this.m_alreadyDisposed = true;
      }
    }

    public override FwGeometry Clone()
    {
      return new FwBrepSolid(this);
    }

    /// <summary>
    /// The void is taken over and later disposed by Destroy; a null argument throws before anything
    /// is added.
    /// </summary>
    public void AddVoid(FwFaceSet v)
    {
      v.FaceSetType = enumFaceSetType.kFaceSetClose;
      this.m_voids.Add(v);


      GC.KeepAlive(this);
    }

    public FwFaceSet FaceSet
    {
      get
      {
        return this.m_faceSet;
      }
    }

    /// <summary>
    /// This is the live list, so face sets added through it are also disposed by Destroy but are
    /// not marked closed.
    /// </summary>
    public List<FwFaceSet> Voids
    {
      get
      {
        return this.m_voids;
      }
    }

    void Initialize()
    {
      this.m_faceSet = (FwFaceSet) null;
      this.m_voids = new List<FwFaceSet>();
      this.GeometryType = enumGeoType.kBrepSolid;
    }

    void Destroy()
    {
      FwFaceSet faceSet = this.m_faceSet;
      if (faceSet != null)
      {
        faceSet.Dispose();
        this.m_faceSet = (FwFaceSet) null;
      }
      List<FwFaceSet> voids = this.m_voids;
      if(voids != null)
      {
        using(List<FwFaceSet>.Enumerator enumerator = voids.GetEnumerator())
        {
          while(enumerator.MoveNext())
          {
            FwFaceSet current = enumerator.Current;
            // Null entries are skipped. The list is then emptied rather than dropped, so Voids
            // still returns a list after disposal.
            if(current != null)
              current.Dispose();
          }
        }
        this.m_voids.Clear();
      }

      GC.KeepAlive(this);
    }

    //----------------------------------------
    // ValidateData
    //----------------------------------------
    // Description :
    //    This function is used to validate data attributes of the
    //    geometry. It is usually called by the constructor after the
    //    data is read, and by the Generate function before the data
    //    childrens of the geometry are generated.
    //----------------------------------------
    void ValidateData()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // DisposeOnce stops a second Dispose call from disposing the parts again; base.Dispose
          // runs in the finally even if a part's Dispose throws.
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

    private FwFaceSet m_faceSet;
    private List<FwFaceSet> m_voids;
    private bool m_alreadyDisposed;
  }
}
