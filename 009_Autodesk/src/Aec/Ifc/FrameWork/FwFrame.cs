/*
 * Abstract base for the door and window lining classes. It holds the depth, width and threshold
 * height shared by both, and sets them to 0.0 in both constructors. FwFrameDoor and FwFrameWindow
 * derive from it and add their own dimensions. Generate only checks that an IFC file is open.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwFrame : FwStylePropertyBase
    {
        /// <summary>
        /// Writes the lining properties of the door or window frame (IfcDoorLiningProperties / IfcWindowLiningProperties) to the IFC model (native writer; its file must be open).
        /// </summary>
        public override void Generate()
        {
        	// Throws FwObjectException, naming the runtime subclass, when FwFileManager reports
        	// that no file is open; otherwise the method returns normally.
        	if (!FwFileManager.IsOpened())
        		throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
        }

        unsafe internal FwFrame(OdDAIObjectId* hOdType) : base(hOdType)
        {
            bool succeeded = false;
            try
            {
                // These values are set inside the try block so that a failure disposes the base,
                // using the same guard as the other framework constructors.
                m_depth = 0.0;
                m_width = 0.0;
                m_tresholdHeight = 0.0;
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
        public FwFrame()
        {
            bool succeeded = false;
            try
            {
                m_depth = 0.0;
                m_width = 0.0;
                m_tresholdHeight = 0.0;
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
        public double Depth
        {
            set
            {
                m_depth = value;
            }
            get
            {
                return m_depth;
            }
        }

        public double Width
        {
            set
            {
                m_width = value;
            }
            get
            {
                return m_width;
            }
        }

        /// <summary>
        /// Uses the spelling TresholdHeight as written; its value is separate from the threshold
        /// values in FwFrameDoor.
        /// </summary>
        public double TresholdHeight
        {
            set
            {
                m_tresholdHeight = value;
            }
            get
            {
                return m_tresholdHeight;
            }
        }
        /**************************** Implementation ***************************/

        /************************** Data members *****************************/
        double m_depth;
        double m_width;
        double m_tresholdHeight;
    }
}
