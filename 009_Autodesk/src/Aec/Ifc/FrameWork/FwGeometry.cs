using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork;

/// <summary>Base Class for all IFC Geometry.</summary>
public abstract partial class FwGeometry : IDisposable
{
    /// <summary>Collection of presentation styles applied to this geometry.</summary>
    protected IList<FwPresentationStyle> m_presentationStyles;

    /// <summary>Pre-computed common presentation for geometries which have the same presentation style.</summary>
    protected FwGeneralPresentation m_geometryPresentation;

    private unsafe de* m_pOdGeometryImp;
    private bool m_alreadyDisposed;
    private bool m_bIsRetrieved;
    private int m_dim;
    private enumGeoType m_geometryType;
    private ulong m_stepId;

    /// <summary>Clone this Geometry (copy constructor).</summary>
    /// <returns>Cloned FwGeometry.</returns>
    public abstract FwGeometry Clone();

    /// <summary>Default constructor for an FwGeometry.</summary>
    protected FwGeometry()
    {
        // Both flags start false so that DisposeInternal runs its cleanup exactly once and
        // IsRetrieved reports false until a subclass changes it.
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        // Initialize must run before anything touches m_presentationStyles or m_pOdGeometryImp,
        // because both are used right after in every constructor.
        Initialize();
    }

    internal unsafe FwGeometry(OdDAIObjectId* hRoot)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        // The native object is copied from hRoot before the step number is read, so
        // GetOdIfcLineNumber reports the line of the given model item rather than an empty handle.
        NativeModule.AecGeometryObject_copyFrom(m_pOdGeometryImp, hRoot);
        // Keeps this instance reachable until the native copy returns, so a finalizer cannot free
        // m_pOdGeometryImp while the call is still using it.
        GC.KeepAlive(this);
        m_geometryPresentation = null;
        // The step number is captured only here. The default and copy constructors leave it at
        // zero.
        m_stepId = GetOdIfcLineNumber();
    }

    /// <summary>Copy constructor for an FwGeometry.</summary>
    /// <param name="obj">FwGeometry to copy from.</param>
    public FwGeometry(FwGeometry obj)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        // Only the dimension and the styles are copied. The geometry type, step number and native
        // handle are not carried over, so the copy starts without a model handle.
        m_dim = obj.m_dim;
        using IEnumerator<FwPresentationStyle> enumerator =
            obj.PresentationStyles.GetEnumerator();
        while (enumerator.MoveNext())
        {
            FwPresentationStyle current = enumerator.Current;
            // Each style is cloned rather than shared, so disposing either geometry, which
            // disposes its own styles, leaves the other's styles usable.
            m_presentationStyles.Add(current.Clone());
        }

        GC.KeepAlive(this);
    }

    /// <summary>Releases the managed collections and the unmanaged part once.</summary>
    private void DisposeInternal()
    {
        // This guard makes repeated Dispose calls harmless. The flag is set only after both steps
        // finish, so if Destroy throws, a later call tries again.
        if (!m_alreadyDisposed)
        {
            // Managed styles are released before the native object is deleted.
            Destroy();
            DeleteUnmanaged();
            m_alreadyDisposed = true;
        }
    }

    /// <summary>The dimension of the geometry.</summary>
    public int Dim
    {
        get => m_dim;
        set
        {
            // Values are clamped into the range 2..3. For example, 0 becomes 2, 5 becomes 3, and 2
            // or 3 are kept as given.
            switch (value)
            {
                case < 2:
                    m_dim = 2;
                    break;
                case > 3:
                    m_dim = 3;
                    break;
                default:
                    m_dim = value;
                    break;
            }
        }
    }

    /// <summary>The type of the geometry.</summary>
    public enumGeoType GeometryType
    {
        get => m_geometryType;
        set => m_geometryType = value;
    }

    /// <summary>The presentation style for the geometry.</summary>
    public virtual IList<FwPresentationStyle> PresentationStyles
    {
        get => m_presentationStyles;
        set => m_presentationStyles = value;
    }

    /// <summary>The presentation for the geometry.</summary>
    public FwGeneralPresentation GeometryPresentation
    {
        get
        {
            // The result is cached only once a match is found. If no style qualifies, the field
            // stays null and the list is scanned again on every read.
            if (m_geometryPresentation == null)
            {
                int i = 0;
                IList<FwPresentationStyle> presentationStyles = PresentationStyles;
                // With an empty style list the loop is skipped and null is returned.
                if (0 < presentationStyles.Count)
                {
                    FwPresentationStyle current;
                    do
                    {
                        current = presentationStyles[i++];
                        // Only surface styles that carry a colour count. The loop does not stop at
                        // the first match, so when several qualify, the last one in the list wins.
                        if (current.Colour != null && current.PresentationType == enumPresentationStyleType.kSurfaceStyleType)
                            m_geometryPresentation = new FwGeneralPresentation(current.Colour);
                    } while (i < presentationStyles.Count);
                }
            }

            GC.KeepAlive(this);
            return m_geometryPresentation;
        }
    }

    /// <summary>The step Id of the geometry.</summary>
    public ulong GetStepID()
    {
        return m_stepId;
    }

    /// <summary>The Add Presentation Style.</summary>
    /// <param name="style" > The Add Presentation Style.</param>
    public void AddPresentationStyle(FwPresentationStyle style)
    {
        m_presentationStyles.Add(style);
        GC.KeepAlive(this);
    }

    /// <summary>Checks if the Geometry is an IfcSolidModel.</summary>
    /// <returns>True if the Geometry is an IfcSolidModel.</returns>
    public bool IsIfcSolidModel()
    {
        // A solid model is a B-rep solid, any of the three swept-area kinds, or a swept-disk
        // solid. Half-spaces and boolean results are not included.
        return m_geometryType == enumGeoType.kBrepSolid || IsIfcSweptAreaSolid()
            || m_geometryType == enumGeoType.kSweptDiskSolid;
    }

    /// <summary>Checks if the Geometry is an IfcHalfSpaceSolid.</summary>
    /// <returns>True if the Geometry is an IfcHalfSpaceSolid.</returns>
    public bool IsIfcHalfSpaceSolid()
    {
        enumGeoType geoType = m_geometryType;
        return geoType is enumGeoType.kHalfSpaceSolid or enumGeoType.kBoxedHalfSpace
            or enumGeoType.kPolygonalHalfSpace;
    }

    /// <summary>Checks if the Geometry is an IfcBooleanResult.</summary>
    /// <returns>True if the Geometry is an IfcBooleanResult.</returns>
    public bool IsIfcBooleanResult()
    {
        return m_geometryType == enumGeoType.kCsgSolid;
    }

    /// <summary>Checks if the Geometry is an IfcCsgPrimitive3D.</summary>
    /// <returns>True if the Geometry is an IfcCsgPrimitive3D.</returns>
    public bool IsIfcCsgPrimitive3D()
    {
        // Block counts here only when its BlockType is kBlock. A bounding-box block is not treated
        // as a CSG primitive.
        return IsIfcBlock()
               || m_geometryType is enumGeoType.kRightCircleCone or enumGeoType.kCylinder or enumGeoType.kSphere;
    }

    /// <summary>Checks if the Geometry is an IfcCsgSolid.</summary>
    /// <returns>True if the Geometry is an IfcCsgSolid.</returns>
    public bool IsIfcCsgSolid()
    {
        return false;
    }

    /// <summary>Checks if the Geometry is an IfcManifoldSolidBrep.</summary>
    /// <returns>True if the Geometry is an IfcManifoldSolidBrep.</returns>
    public bool IsIfcManifoldSolidBrep()
    {
        return m_geometryType == enumGeoType.kBrepSolid;
    }

    /// <summary>Checks if the Geometry is an IfcSweptAreaSolid.</summary>
    /// <returns>True if the Geometry is an IfcSweptAreaSolid.</returns>
    public bool IsIfcSweptAreaSolid()
    {
        enumGeoType geoType = m_geometryType;
        return geoType is enumGeoType.kExtrudedAreaSolid or enumGeoType.kRevolvedAreaSolid
            or enumGeoType.kSurfaceCurveSweptAreaSolid;
    }

    /// <summary>Checks if the Geometry is an IfcSweptDiskSolid.</summary>
    /// <returns>True if the Geometry is an IfcSweptDiskSolid.</returns>
    public bool IsIfcSweptDiskSolid()
    {
        return m_geometryType == enumGeoType.kSweptDiskSolid;
    }

    /// <summary>Checks if the Geometry is an IfcBoxedHalfSpace.</summary>
    /// <returns>True if the Geometry is an IfcBoxedHalfSpace.</returns>
    public bool IsIfcBoxedHalfSpace()
    {
        return m_geometryType == enumGeoType.kBoxedHalfSpace;
    }

    /// <summary>Checks if the Geometry is an IfcPolygonalBoundedHalfSpace.</summary>
    /// <returns>True if the Geometry is an IfcPolygonalBoundedHalfSpace.</returns>
    public bool IsIfcPolygonalBoundedHalfSpace()
    {
        return m_geometryType == enumGeoType.kPolygonalHalfSpace;
    }

    /// <summary>Checks if the Geometry is an IfcBlock.</summary>
    /// <returns>True if the Geometry is an IfcBlock.</returns>
    public bool IsIfcBlock()
    {
        // The type check comes first because the cast below assumes any kBlock geometry is an
        // FwBlock. A different class tagged kBlock would throw InvalidCastException.
        if (m_geometryType != enumGeoType.kBlock)
            return false;
        bool isBlock = ((FwBlock)this).BlockType == enumBlockType.kBlock;
        GC.KeepAlive(this);
        return isBlock;
    }

    /// <summary>Checks if the Geometry is an IfcBlock as a BoundingBox.</summary>
    /// <returns>True if the Geometry is an IfcBlock and a Bounding Box.</returns>
    public bool IsIfcBoundingBox()
    {
        // Same rule as IsIfcBlock: kBlock geometry must be an FwBlock, and only its BlockType
        // separates a box from a bounding box.
        if (m_geometryType != enumGeoType.kBlock)
            return false;
        bool isBoundingBox = ((FwBlock)this).BlockType == enumBlockType.kBoundingBox;
        GC.KeepAlive(this);
        return isBoundingBox;
    }

    /// <summary>Checks if the Geometry is an IfcRectangularPyramid.</summary>
    /// <returns>True if the Geometry is an IfcRectangularPyramid.</returns>
    public bool IsIfcRectangularPyramid()
    {
        return false;
    }

    /// <summary>Checks if the Geometry is an IfcRightCircularCone.</summary>
    /// <returns>True if the Geometry is an IfcRightCircularCone.</returns>
    public bool IsIfcRightCircularCone()
    {
        return m_geometryType == enumGeoType.kRightCircleCone;
    }

    /// <summary>Checks if the Geometry is an IfcRightCircularCylinder.</summary>
    /// <returns>True if the Geometry is an IfcRightCircularCylinder.</returns>
    public bool IsIfcRightCircularCylinder()
    {
        return m_geometryType == enumGeoType.kCylinder;
    }

    /// <summary>Checks if the Geometry is an IfcSphere.</summary>
    /// <returns>True if the Geometry is an IfcSphere.</returns>
    public bool IsIfcSphere()
    {
        return m_geometryType == enumGeoType.kSphere;
    }

    /// <summary>Checks if the Geometry is an IfcExtrudedAreaSolid.</summary>
    /// <returns>True if the Geometry is an IfcExtrudedAreaSolid.</returns>
    public bool IsIfcExtrudedAreaSolid()
    {
        return m_geometryType == enumGeoType.kExtrudedAreaSolid;
    }

    /// <summary>Checks if the Geometry is an IfcRevolvedAreaSolid.</summary>
    /// <returns>True if the Geometry is an IfcRevolvedAreaSolid.</returns>
    public bool IsIfcRevolvedAreaSolid()
    {
        return m_geometryType == enumGeoType.kRevolvedAreaSolid;
    }

    /// <summary>Checks if the Geometry is an IfcSurfaceCurveSweptAreaSolid.</summary>
    /// <returns>True if the Geometry is an IfcSurfaceCurveSweptAreaSolid.</returns>
    public bool IsIfcSurfaceCurveSweptAreaSolid()
    {
        return m_geometryType == enumGeoType.kSurfaceCurveSweptAreaSolid;
    }

    /// <summary>Checks if the Geometry is an IfcBooleanClippingResult.</summary>
    /// <returns>True if the Geometry is an IfcBooleanClippingResult.</returns>
    public bool IsIfcBooleanClippingResult()
    {
        // kCsgSolid geometry is cast to FwCSGSolid. IsIfcBooleanResult is true for every CSG
        // solid, while this method narrows that down to the clipping ones.
        if (m_geometryType != enumGeoType.kCsgSolid)
            return false;
        bool isClipping = ((FwCSGSolid)this).IsClipping();
        GC.KeepAlive(this);
        return isClipping;
    }

    /// <summary>Checks if the Geometry is an IfcCurve.</summary>
    /// <returns>True if the Geometry is an IfcCurve.</returns>
    public bool IsIfcCurve()
    {
        // Composite curves count as bounded curves whatever their dimension. The 2D check inside
        // IsIfcBoundedCurve adds nothing beyond the kCompositeCurve test.
        return IsIfcBoundedCurve() || IsIfcConic()
                                   || m_geometryType is enumGeoType.kRay or enumGeoType.kOffsetCurve2D
                                       or enumGeoType.kOffsetCurve3D or enumGeoType.kOffsetCurveByDistances;
    }

    /// <summary>Checks if the Geometry is an IfcBoundedCurve.</summary>
    /// <returns>True if the Geometry is an IfcBoundedCurve.</returns>
    public bool IsIfcBoundedCurve()
    {
        return m_geometryType == enumGeoType.kCompositeCurve || IsIfc2DCompositeCurve()
                                                             || m_geometryType is enumGeoType.kPolyline or enumGeoType.kTrimmedCurve;
    }

    /// <summary>Checks if the Geometry is an IfcConic.</summary>
    /// <returns>True if the Geometry is an IfcConic.</returns>
    public bool IsIfcConic()
    {
        return m_geometryType is enumGeoType.kCircle or enumGeoType.kEllipse;
    }

    /// <summary>Checks if the Geometry is an IfcLine.</summary>
    /// <returns>True if the Geometry is an IfcLine.</returns>
    public bool IsIfcLine()
    {
        return m_geometryType == enumGeoType.kRay;
    }

    /// <summary>Checks if the Geometry is an IfcOffsetCurve2D.</summary>
    /// <returns>True if the Geometry is an IfcOffsetCurve2D.</returns>
    public bool IsIfcOffsetCurve2D()
    {
        return m_geometryType == enumGeoType.kOffsetCurve2D;
    }

    /// <summary>Checks if the Geometry is an IfcOffsetCurve3D.</summary>
    /// <returns>True if the Geometry is an IfcOffsetCurve3D.</returns>
    public bool IsIfcOffsetCurve3D()
    {
        return m_geometryType == enumGeoType.kOffsetCurve3D;
    }

    /// <summary>Checks if the Geometry is an IfcOffsetCurveByDistances.</summary>
    /// <returns>True if the Geometry is an IfcOffsetCurveByDistances.</returns>
    public bool IsIfcOffsetCurveByDistances()
    {
        return m_geometryType == enumGeoType.kOffsetCurveByDistances;
    }

    /// <summary>Checks if the Geometry is an IfcBSplineCurve.</summary>
    /// <returns>True if the Geometry is an IfcBSplineCurve.</returns>
    public bool IsIfcBSplineCurve()
    {
        return false;
    }

    /// <summary>Checks if the Geometry is an IfcCompositeCurve.</summary>
    /// <returns>True if the Geometry is an IfcCompositeCurve.</returns>
    public bool IsIfcCompositeCurve()
    {
        return m_geometryType == enumGeoType.kCompositeCurve;
    }

    /// <summary>Checks if the Geometry is a 2D IfcCompositeCurve.</summary>
    /// <returns>True if the Geometry is a 2D IfcCompositeCurve.</returns>
    public bool IsIfc2DCompositeCurve()
    {
        // This depends on Dim, which is always 2 or 3 after the setter's clamping, so any
        // composite curve that is not 2D is 3D.
        return m_geometryType == enumGeoType.kCompositeCurve && m_dim == 2;
    }

    /// <summary>Checks if the Geometry is an IfcPolyline.</summary>
    /// <returns>True if the Geometry is an IfcPolyline.</returns>
    public bool IsIfcPolyline()
    {
        return m_geometryType == enumGeoType.kPolyline;
    }

    /// <summary>Checks if the Geometry is an IfcTrimmedCurve.</summary>
    /// <returns>True if the Geometry is an IfcTrimmedCurve.</returns>
    public bool IsIfcTrimmedCurve()
    {
        return m_geometryType == enumGeoType.kTrimmedCurve;
    }

    /// <summary>Checks if the Geometry is an IfcCircle.</summary>
    /// <returns>True if the Geometry is an IfcCircle.</returns>
    public bool IsIfcCircle()
    {
        return m_geometryType == enumGeoType.kCircle;
    }

    /// <summary>Checks if the Geometry is an IfcEllipse.</summary>
    /// <returns>True if the Geometry is an IfcEllipse.</returns>
    public bool IsIfcEllipse()
    {
        return m_geometryType == enumGeoType.kEllipse;
    }

    /// <summary>Checks if the Geometry is an IfcGeometricSet.</summary>
    /// <returns>True if the Geometry is an IfcGeometricSet.</returns>
    public bool IsIfcGeometricSet()
    {
        return m_geometryType == enumGeoType.kGeometrySet;
    }

    /// <summary>Checks if the Geometry is an IfcSurface.</summary>
    /// <returns>True if the Geometry is an IfcSurface.</returns>
    public bool IsIfcSurface()
    {
        enumGeoType geoType = m_geometryType;
        return geoType is enumGeoType.kBoundedPlane or enumGeoType.kPlane;
    }

    /// <summary>Checks if the Geometry is an IfcBoundedSurface.</summary>
    /// <returns>True if the Geometry is an IfcBoundedSurface.</returns>
    public bool IsIfcBoundedSurface()
    {
        return m_geometryType == enumGeoType.kBoundedPlane;
    }

    /// <summary>Checks if the Geometry is an IfcElementarySurface.</summary>
    /// <returns>True if the Geometry is an IfcElementarySurface.</returns>
    public bool IsIfcElementarySurface()
    {
        return m_geometryType == enumGeoType.kPlane;
    }

    /// <summary>Checks if the Geometry is an IfcSweptSurface.</summary>
    /// <returns>True if the Geometry is an IfcSweptSurface.</returns>
    public bool IsIfcSweptSurface()
    {
        return false;
    }

    /// <summary>Checks if the Geometry is an IfcPlane.</summary>
    /// <returns>True if the Geometry is an IfcPlane.</returns>
    public bool IsIfcPlane()
    {
        return m_geometryType == enumGeoType.kPlane;
    }

    /// <summary>Checks if the Geometry is a shell based Shell.</summary>
    /// <returns>True if the Geometry is a shell based IFC Shell.</returns>
    public bool IsIfcShellBasedSurfaceModel()
    {
        // kBrepShell geometry is cast to FwBrepShell. Shell-based and face-based models are told
        // apart only by ShellType.
        if (m_geometryType != enumGeoType.kBrepShell)
            return false;
        bool isShellBased = ((FwBrepShell)this).ShellType == enumBrepShellType.kShellBased;
        GC.KeepAlive(this);
        return isShellBased;
    }

    /// <summary>Checks if the Geometry is a face based Shell.</summary>
    /// <returns>True if the Geometry is a face based IFC Shell.</returns>
    public bool IsIfcFaceBasedSurfaceModel()
    {
        if (m_geometryType != enumGeoType.kBrepShell)
            return false;
        bool isFaceBased = ((FwBrepShell)this).ShellType == enumBrepShellType.kFaceBased;
        GC.KeepAlive(this);
        return isFaceBased;
    }

    /// <summary>Checks if the Geometry is an IfcSectionedSpine.</summary>
    /// <returns>True if the Geometry is an IfcSectionedSpine.</returns>
    public bool IsIfcSectionedSpine()
    {
        return m_geometryType == enumGeoType.kSectionedSpine;
    }

    /// <summary>Checks if the Geometry is an IfcMappedItem</summary>
    /// <returns>True if the Geometry is an IfcMappedItem</returns>
    public bool IsIfcMappedItem()
    {
        return m_geometryType == enumGeoType.kMappedGeometry;
    }

    internal unsafe void SetHandle(OdDAIObjectId* Odroot)
    {
        // This replaces whatever model item the native object referred to. The step number
        // captured at construction is not updated.
        NativeModule.AecGeometryObject_copyFrom(m_pOdGeometryImp, Odroot);
        GC.KeepAlive(this);
    }

    internal unsafe bool HasOdHandle()
    {
        // The value returned is the opposite of what AecGeometryObject_isNull reports for the
        // native object.
        bool isNull = NativeModule.AecGeometryObject_isNull(m_pOdGeometryImp);
        GC.KeepAlive(this);
        return !isNull;
    }

    internal unsafe OdDAIObjectId* GetOdIfcHandle(OdDAIObjectId* a)
    {
        // The handle is written into the caller's buffer, and the same pointer is returned so the
        // call can be used inline.
        GetOdHandle(a);
        return a;
    }

    internal bool HasOdIfcHandle()
    {
        return HasOdHandle();
    }

    /// <summary>Check is the Geometry is retrieved already.</summary>
    protected bool IsRetrieved => m_bIsRetrieved;

    /// <summary>Deletes the unmanaged part of the geometry.</summary>
    protected unsafe void DeleteUnmanaged()
    {
        de* pOdGeometryImp = m_pOdGeometryImp;
        // The native object is reset before it is freed, releasing its reference to the model item
        // first. The pointer is not cleared afterwards, so this must run only once;
        // DisposeInternal ensures that.
        if (pOdGeometryImp != null)
        {
            NativeModule.AecGeometryObject_reset(pOdGeometryImp);
            // 16 is the size passed to the native delete for this object.
            NativeModule.delete(pOdGeometryImp, 16ul);
        }

        GC.KeepAlive(this);
    }

    /// <summary>Frees the Collections used by FwGeometry.</summary>
    private void Destroy()
    {
        // Null entries in the list are skipped. The list is cleared after every style is disposed,
        // so no disposed style remains reachable through this geometry.
        if (PresentationStyles != null)
        {
            using IEnumerator<FwPresentationStyle> enumerator = PresentationStyles.GetEnumerator();
            while (enumerator.MoveNext())
            {
                FwPresentationStyle current = enumerator.Current;
                current?.Dispose();
            }

            PresentationStyles.Clear();
        }

        GC.KeepAlive(this);
    }

    /// <summary>Virtual Dispose to free the memory resources of the Class.</summary>
    /// <param name="disposing">True if we will cleanup managed resources.</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // On the explicit path, both the managed styles and the native object are released. On the
        // finalizer path, managed objects may already be finalized, so only AfterReleaseUnmanaged
        // runs and the styles are left untouched.
        if (disposing)
        {
            DisposeInternal();
        }
        else
        {
            AfterReleaseUnmanaged();
        }
    }

    /// <summary>Dispose to free the memory resources of the Class.</summary>
    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed only after cleanup has run, so if Dispose(true) throws, the
        // finalizer path still runs later.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
