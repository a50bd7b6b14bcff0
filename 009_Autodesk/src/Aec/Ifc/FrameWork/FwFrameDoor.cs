/*
 * Door lining: the inherited depth, width and threshold height, plus ten dimensions for threshold,
 * transom, lining, casing and lining-to-panel offsets. Each of the ten fields has an initializer
 * that sets it to double.PositiveInfinity, so a fresh door frame reports that value for every one
 * of them until a setter is called. Both constructors rely on FwFrame for their remaining setup.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwFrameDoor : FwFrame
    {
        /// <summary>
        /// The constructor body is empty. Field initializers run before the base constructor, so
        /// the ten dimensions already hold PositiveInfinity when FwFrame sets Depth, Width and
        /// TresholdHeight to 0.0.
        /// </summary>
        unsafe internal FwFrameDoor(OdDAIObjectId* hOdType) : base(hOdType)
        {
        }
        public FwFrameDoor()
        {
        }
        public double ThresholdDepth
        {
            set
            {
                m_thresholdDepth = value;
            }
            get
            {
                return m_thresholdDepth;
            }
        }
        public double ThresholdThickness
        {
            set
            {
                m_thresholdThickness = value;
            }
            get
            {
                return m_thresholdThickness;
            }
        }

        public double TransomThickness
        {
            set
            {
                m_transomThickness = value;
            }
            get
            {
                return m_transomThickness;
            }
        }
        public double TransomOffset
        {
            set
            {
                m_transomOffset = value;
            }
            get
            {
                return m_transomOffset;
            }
        }
        public double LiningOffset
        {
            set
            {
                m_liningOffset = value;
            }
            get
            {
                return m_liningOffset;
            }
        }
        public double ThresholdOffset
        {
            set
            {
                m_thresholdOffset = value;
            }
            get
            {
                return m_thresholdOffset;
            }
        }
        public double CasingThickness
        {
            set
            {
                m_casingThickness = value;
            }
            get
            {
                return m_casingThickness;
            }
        }
        public double CasingDepth
        {
            set
            {
                m_casingDepth = value;
            }
            get
            {
                return m_casingDepth;
            }
        }

        public double LiningToPanelOffsetX
        {
            set
            {
                m_liningToPanelOffsetX = value;
            }
            get
            {
                return m_liningToPanelOffsetX;
            }
        }
        public double LiningToPanelOffsetY
        {
            set
            {
                m_liningToPanelOffsetY = value;
            }
            get
            {
                return m_liningToPanelOffsetY;
            }
        }
        /**************************** Implementation ***************************/
        /************************** Data members *****************************/
        double m_thresholdDepth = double.PositiveInfinity;
        double m_thresholdThickness = double.PositiveInfinity;
        double m_transomThickness = double.PositiveInfinity;
        double m_transomOffset = double.PositiveInfinity;
        double m_liningOffset = double.PositiveInfinity;
        double m_thresholdOffset = double.PositiveInfinity;
        double m_casingThickness = double.PositiveInfinity;
        double m_casingDepth = double.PositiveInfinity;
        double m_liningToPanelOffsetX = double.PositiveInfinity;
        double m_liningToPanelOffsetY = double.PositiveInfinity;
    }
}
