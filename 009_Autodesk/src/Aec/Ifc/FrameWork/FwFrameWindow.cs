/*
 * Window lining: the inherited depth, width and threshold height, plus transom, mullion, lining
 * and lining-to-panel offsets. Unlike FwFrameDoor, it sets its defaults in Initialize, which each
 * constructor calls inside a try/finally block. If Initialize fails, the base is disposed before
 * the exception leaves the constructor. Every window-specific dimension starts at
 * double.PositiveInfinity and changes only through its setter.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwFrameWindow : FwFrame
    {
        unsafe internal FwFrameWindow(OdDAIObjectId* hOdType) : base(hOdType)
        {
            // Initialize runs after FwFrame's constructor, so base fields are already 0.0 when the
            // window fields are set here.
            bool succeeded = false;
            try
            {
                Initialize();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }
        public FwFrameWindow()
        {
            bool succeeded = false;
            try
            {
                Initialize();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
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
        public double MullionThickness
        {
            set
            {
                m_mullionThickness = value;
            }
            get
            {
                return m_mullionThickness;
            }
        }
        public double FirstTransomOffset
        {
            set
            {
                m_firstTransomOffset = value;
            }
            get
            {
                return m_firstTransomOffset;
            }
        }
        /// <summary>
        /// The name SecondTransformOffset is used as written; it is paired with FirstTransomOffset.
        /// </summary>
        public double SecondTransformOffset
        {
            set
            {
                m_secondTransformOffset = value;
            }
            get
            {
                return m_secondTransformOffset;
            }
        }
        public double FirstMullionOffset
        {
            set
            {
                m_firstMullionOffset = value;
            }
            get
            {
                return m_firstMullionOffset;
            }
        }
        public double SecondMullionOffset
        {
            set
            {
                m_secondMullionOffset = value;
            }
            get
            {
                return m_secondMullionOffset;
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
        void Initialize()
        {
            // All nine window-specific fields are set to PositiveInfinity here, so both
            // constructors give the same defaults. The inherited Depth, Width and TresholdHeight
            // stay at 0.0.
            m_transomThickness = double.PositiveInfinity;
            m_mullionThickness = double.PositiveInfinity;
            m_firstTransomOffset = double.PositiveInfinity;
            m_secondTransformOffset = double.PositiveInfinity;
            m_firstMullionOffset = double.PositiveInfinity;
            m_secondMullionOffset = double.PositiveInfinity;
            m_liningOffset = double.PositiveInfinity;
            m_liningToPanelOffsetX = double.PositiveInfinity;
            m_liningToPanelOffsetY = double.PositiveInfinity;
            // Keeps the object reachable until every field has been written.
            GC.KeepAlive(this);
        }

        void Destroy()
        {
        }

        /***************************** Data Member *****************************/
        double m_transomThickness;	        
        double m_mullionThickness;
        double m_firstTransomOffset;		
        double m_secondTransformOffset;	
        double m_firstMullionOffset;		
        double m_secondMullionOffset;		
        double m_liningOffset;		
        double m_liningToPanelOffsetX;
        double m_liningToPanelOffsetY;
    }
}
