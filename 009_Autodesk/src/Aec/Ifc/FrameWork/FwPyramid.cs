/*
 * Describes a pyramid solid by its bottom radius, top scale, height and side count, all plain
 * values. All but the scale have public setters. Constructors copy another pyramid or start from a
 * position with every value zeroed, after which the values are set through the properties.
 * Retrieve defers to the base only on the first call, and Generate does nothing.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwPyramid : FwPrimitiveSolid
{
    private double m_bottomRadius;
    private double m_scale;
    private double m_height;
    private int m_sideNumber;

    public override void Retrieve()
    {
        if (!IsRetrieved)
        {
            base.Retrieve();
        }
    }
        
    public override void Generate()
    {}

    #region properties
    public double BottomRadius { get => m_bottomRadius;
        set => m_bottomRadius = value;
    }
    
    /// <summary>
    /// The top radius is derived, not stored: a bottom radius of 4 with scale 0.25 gives 1. Only
    /// the copy constructor sets the scale, so a pyramid built from a position reports a top radius
    /// of 0.
    /// </summary>
    public double TopRadius => m_scale * m_bottomRadius;
    
    public double Height { get => m_height;
        set => m_height = value;
    }

    public int SideNumber { get => m_sideNumber;
        set => m_sideNumber = value;
    }
    #endregion
    /// <summary>
    /// The copy constructor copies the radius, scale, height and side count of the source after
    /// the base copy.
    /// </summary>
    public FwPyramid(FwPyramid obj) : base(obj)
    {
        bool constructed = false;
        try
        {
            // Initialize zeroes every field before the copy, and then each field is taken from the
            // source.
            Initialize();
            m_bottomRadius = obj.m_bottomRadius;
            m_scale = obj.m_scale;
            m_height = obj.m_height;
            m_sideNumber = obj.m_sideNumber;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public FwPyramid(FwCoordinate position) : base(position)
    {
        bool constructed = false;
        try
        {
            Initialize();
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public override FwGeometry Clone()
    {
        FwPyramid result = new FwPyramid(this);
        return result;
    }

    private void Initialize()
    {
        m_bottomRadius = 0.0;
        m_scale = 0.0;
        m_height = 0.0;
        m_sideNumber = 0;
    }

    private void Destroy()
    {}
}
