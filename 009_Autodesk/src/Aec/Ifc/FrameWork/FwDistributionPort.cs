/*
 * Wraps a distribution port as a product object whose only state of its own is a flow direction.
 * Each constructor sets that direction to the not-defined enum value after the base constructor
 * has run. Both constructors use the same guard: if that step throws, the base is disposed before
 * the exception leaves, so a half-built object does not keep base resources.
 */
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwDistributionPort :
        FwProductBase
    {
        /// <summary>
        /// Holds the value that FlowDirection reads and writes without any check.
        /// </summary>
        enumFlowDirection m_flowDirection;
        internal unsafe FwDistributionPort(OdDAIObjectId *hOdHandle)
            : base(hOdHandle)
        {
            // The flag becomes true only as the last step of the try, so the finally can tell a
            // normal finish from a throw.
            bool constructed = false;
            try
            {
                this.m_flowDirection = enumFlowDirection.kIfcFLOWDIRECTIONENUM_NOTDEFINED;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public FwDistributionPort(ref string globalId, ref string name)
            : base(ref  globalId, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_flowDirection = enumFlowDirection.kIfcFLOWDIRECTIONENUM_NOTDEFINED;
                constructed = true;

            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public enumFlowDirection FlowDirection
        {
            get { return m_flowDirection; }
            set { m_flowDirection = value; }
        }

        /// <summary>
        /// A port takes no children: any object appended here is ignored.
        /// </summary>
        internal override void AppendObject(FwObjectBase childObject)
        {
        }
        private void Initialize()
        {
            this.m_flowDirection = enumFlowDirection.kIfcFLOWDIRECTIONENUM_NOTDEFINED;
        }
    }
}
