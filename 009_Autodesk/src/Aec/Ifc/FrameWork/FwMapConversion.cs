/*
 * Map conversion operation that adds eastings, northings and orthogonal height as whole numbers,
 * plus x-axis abscissa, x-axis ordinate and a scale as doubles, to the coordinate operation it
 * derives from. Its Initialize and Destroy overrides only defer to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwMapConversion : FwCoordinateOperation
    {
        protected int m_eastings;
        protected int m_northings;
        protected int m_orthogonalheight;
        protected double m_xaxisabscissa;
        protected double m_xaxisordinate;
        protected double m_scale;
        internal unsafe FwMapConversion(OdDAIObjectId* hOdId) : base(hOdId)
        {

        }

        /// <summary>
        /// Creates a conversion with no source or target system, so the base Destroy has nothing to
        /// dispose until they are set.
        /// </summary>
        public FwMapConversion() : base(null, null)
        {
        }

        public int Eastings { get { return m_eastings; } set { m_eastings = value; } }

        public int Northings { get { return m_northings; } set { m_northings = value; } }

        public int OrthogonalHeight { get { return m_orthogonalheight; } set { m_orthogonalheight = value; } }

        public double XAxisAbscissa { get { return m_xaxisabscissa; } set { m_xaxisabscissa = value; } }

        public double XAxisOrdinate { get { return m_xaxisordinate; } set { m_xaxisordinate = value; } }

        public double Scale { get { return m_scale; } set { m_scale = value; } }

        protected override void Initialize()
        {
            base.Initialize();
        }
        protected override void Destroy()
        {
            base.Destroy();
        }
    }
}
