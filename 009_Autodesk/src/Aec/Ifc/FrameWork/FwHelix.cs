/*
 * Holds the parameters of a helical curve: a position point, a height, a number of turns, base and
 * top radii, and a winding direction flag, all read and set through plain properties. Clone goes
 * through the copy constructor, which copies the numbers and clones the position. Dispose with
 * disposing true releases the position once through ReleaseResources and then calls the base
 * dispose; with disposing false it only calls the base. Retrieve and Generate do nothing, and the
 * curve reports itself as open and not self-intersecting.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwHelix : FwCurve
    {
        private FwPoint m_Position;
        private double m_Height;
        private double m_Turns;
        private double m_BaseRadius;
        private double m_TopRadius;
        private bool m_IsCCW = false;
        /// <summary>
        /// Guards ReleaseResources so that Destroy runs only once, even if Dispose(true) is called
        /// again.
        /// </summary>
        private bool m_alreadyDisposed = false;

        /// <summary>
        /// Copies height, turns, radii and direction from the source helix, and takes its own copy
        /// of the position.
        /// </summary>
        public FwHelix(FwHelix obj)
        {
            m_alreadyDisposed = false;
            // A clone of the position is taken rather than the reference, because Destroy disposes
            // the position when this helix is disposed; a null source position stays null.
            m_Position = obj.m_Position != null ? (FwPoint)obj.m_Position.Clone() : null;
            m_Height = obj.m_Height;
            m_Turns = obj.m_Turns;
            m_BaseRadius = obj.m_BaseRadius;
            m_TopRadius = obj.m_TopRadius;
            m_IsCCW = obj.m_IsCCW;
        }

        public FwHelix()
        {
            m_alreadyDisposed = false;
        }

        private void ReleaseResources()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();

                m_alreadyDisposed = true;
            } 
        }

        /// <summary>
        /// The returned helix holds the same values as this one, with its own copy of the
        /// position.
        /// </summary>
        public override Autodesk.Aec.Ifc.FrameWork.FwGeometry Clone()
        {
            FwHelix h = new FwHelix(this);
            return h;
        }

        public override void Retrieve()
        {

        }

        public override void Generate()
        {

        }

        public override bool IsClosed()
        {
            // Returns false whatever the parameters are, even for zero turns or zero height.
            return false;
        }

        public override bool IsSelfIntersected()
        {
            return false;
        }

        public FwPoint Position
        {
            get { return m_Position; }
            // The setter keeps the reference as given, so a point assigned here is disposed by
            // Destroy when this helix is disposed.
            set { m_Position = value; }
        }

        public double Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public double Turns
        {
            get { return m_Turns; }
            set { m_Turns = value; }
        }

        public double BaseRadius
        {
            get { return m_BaseRadius; }
            set { m_BaseRadius = value; }
        }

        public double TopRadius
        {
            get { return m_TopRadius; }
            set { m_TopRadius = value; }
        }

        public bool IsCCW
        {
            get { return m_IsCCW; }
            set { m_IsCCW = value; }
        }

        private void Initialize()
        {
            m_Position = null;
        }

        private void Destroy()
        {
            // The position may never have been set, so null is checked; clearing it afterwards
            // leaves no disposed point reachable.
            if (m_Position != null)
            {
                m_Position.Dispose();
                m_Position = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The finally block makes the base dispose run even if releasing the position
                // throws, and the return skips the base.Dispose(false) call below.
                try
                {
                    ReleaseResources();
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
