/*
 * Holds a geometric representation context made of identifier and type strings, a coordinate space
 * dimension, a precision, a world coordinate system and a true-north vector. Initialize fills in
 * defaults: 3 dimensions, precision 1e-6, an axis system at the origin with unit X, Y and Z
 * direction vectors, and true north along +Y. The context owns its coordinate system and its
 * vector. Each setter disposes the object it replaces, and Destroy disposes both when the context
 * is disposed through the base class. FwProjectedCRS adds nothing to a named coordinate reference
 * system beyond its own type.
 */
using System;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwGeometricRepresentationContext : FwCoordinateReferenceSystemSelect
    {
        protected String m_contextidentifier;
        protected String m_contexttype;
        protected int m_coordinatespacedimension;
        protected double m_precision;
        protected FwCoordinate m_worldcoordinatesystem;
        protected FwVector m_truenorth;

        unsafe internal FwGeometricRepresentationContext(OdDAIObjectId* hOdId) : base(hOdId)
        {
        }

        public FwGeometricRepresentationContext()
        {
            bool okay = false;
            try
            {
                Initialize();
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        public String ContextIdentifier
        {
            get
            {
                return m_contextidentifier;
            }
            set
            {
                m_contextidentifier = value;
            }
        }

        public String ContextType
        {
            get
            {
                return m_contexttype;
            }
            set
            {
                m_contexttype = value;
            }
        }

        public int CoordinateSpaceDimension
        {
            get
            {
                return m_coordinatespacedimension;
            }
            set
            {
                m_coordinatespacedimension = value;
            }
        }

        public double Precision
        {
            get
            {
                return m_precision;
            }
            set
            {
                m_precision = value;
            }
        }

        public FwCoordinate WorldCoordinateSystem
        {
            get
            {
                return m_worldcoordinatesystem;
            }
            set
            {
                // The old coordinate system is disposed before the new one is stored, so a caller
                // holding the replaced object must not keep using it.
                if (null != m_worldcoordinatesystem)
                {
                    m_worldcoordinatesystem.Dispose();
                }
                m_worldcoordinatesystem = value;
            }
        }

        public FwVector TrueNorth
        {
            get
            {
                return m_truenorth;
            }
            set
            {
                if (null != m_truenorth)
                {
                    m_truenorth.Dispose();
                }
                m_truenorth = value;
            }
        }

        #region Protected Methods
        protected override void Initialize()
        {
            base.Initialize();

            m_contextidentifier = null;
            m_contexttype = null;
            m_coordinatespacedimension = 3;
            m_precision = 1e-6;
            // The three axes are marked kDirection; the true-north vector below keeps whatever
            // type FwVector gives it by default.
            FwPoint lOrig = new FwPoint(0.0, 0.0, 0.0);
            FwVector lXVect = new FwVector(1.0, 0.0, 0.0);
            lXVect.VectorType = enumVectorType.kDirection;
            FwVector lYVect = new FwVector(0.0, 1.0, 0.0);
            lYVect.VectorType = enumVectorType.kDirection;
            FwVector lZVect = new FwVector(0.0, 0.0, 1.0);
            lZVect.VectorType = enumVectorType.kDirection;
            m_worldcoordinatesystem = new FwCoordinate(lOrig, lXVect, lYVect, lZVect);
            m_truenorth = new FwVector(0.0, 1.0, 0.0);
        }

        protected override void Destroy()
        {
            if (m_contextidentifier != null)
            {
                m_contextidentifier = null;
            }
            if (m_contexttype != null)
            {
                m_contexttype = null;
            }
            // Each field is set to null after disposing, so a second Destroy does not dispose
            // these objects again.
            if (m_worldcoordinatesystem != null)
            {
                m_worldcoordinatesystem.Dispose();
                m_worldcoordinatesystem = null;
            }
            if (m_truenorth != null)
            {
                m_truenorth.Dispose();
                m_truenorth = null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Only forwards the name to the base constructor; all fields and lifetime handling come from
    /// FwCoordinateReferenceSystem.
    /// </summary>
    public class FwProjectedCRS : FwCoordinateReferenceSystem 
    {
        public FwProjectedCRS(String name)
            : base(name)
        {

        }
    }
}
