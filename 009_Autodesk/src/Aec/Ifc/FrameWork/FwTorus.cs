/*
 * Describes a torus by a torus radius and a tube radius, on top of a primitive solid built from a
 * position. Clone goes through the copy constructor, which copies the base part and both radii;
 * Generate does nothing.
 */
namespace Autodesk.Aec.Ifc.FrameWork 
{
    public class FwTorus : FwPrimitiveSolid
    {
        private double m_torusRadius;
        private double m_tubeRadius;

        public override void Retrieve()
        {
            // Calls the base Retrieve only while IsRetrieved is false, so repeated calls do not
            // run it again.
            if (!IsRetrieved) 
            {
               base.Retrieve();
            }
        }

        public override void Generate()
        {

        }

        public double TorusRadius 
        {
            get { return m_torusRadius; }
            set { m_torusRadius = value; }
        }

        public double TubeRadius 
        {
            get { return m_tubeRadius; }
            set { m_tubeRadius = value; }
        }

        /// <summary>
        /// The base part is copied along with the torus radius and tube radius.
        /// </summary>
        public FwTorus(FwTorus obj)
            : base(obj)
        {
            m_torusRadius = obj.m_torusRadius;
            m_tubeRadius = obj.m_tubeRadius;
        }

        public FwTorus(FwCoordinate position)
            : base(position)
        {}

        public override FwGeometry Clone()
        {
            return new FwTorus(this);
        }

        private void Initialize()
        {}

        private void Destroy()
        {}
    }
}
