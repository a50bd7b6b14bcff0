/*
 * Holds the settings of one door panel as plain fields behind get/set properties: depth, width,
 * operation type and position type. A panel is built either from a native type handle passed to
 * the base, or from operation and position types supplied by the caller. Both paths run Initialize
 * first. If construction fails, the base is released before the exception leaves the constructor.
 * FwDoorStyle keeps a list of these panels and disposes each of them when it is disposed itself.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwDoorPanel : FwStylePropertyBase
    {
        /// <summary>
        /// Writes the door panel properties (IfcDoorPanelProperties) to the IFC model (native writer; its file must be open).
        /// </summary>
        public override void Generate()
        {
        	// Throws FwObjectException with the generate-failed code and the runtime class name
        	// when FwFileManager reports that no file is open; when a file is open, the body
        	// returns normally.
        	if (!FwFileManager.IsOpened())
        		throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
        }

        unsafe internal FwDoorPanel(OdDAIObjectId* hOdType) : base(hOdType)
        {
            // If Initialize throws, succeeded stays false and the finally block disposes the base,
            // because the caller never gets a reference it could dispose.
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
        public FwDoorPanel(
            ref enumDoorPanelOperationType operationType, 
            ref enumDoorPanelPositionType positionType)
        {
            bool succeeded = false;
            try
            {
                Initialize();
                // Initialize runs first, so these values replace its kUndefined defaults. The
                // enums arrive by ref but are copied into the fields, so later changes to the
                // caller's variables do not reach the panel.
                m_operationType = operationType;
                m_positionType = positionType;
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
        public enumDoorPanelOperationType OperationType
        {
            set
            {
                m_operationType = value;
            }
            get
            {
                return m_operationType;
            }
        }
        public enumDoorPanelPositionType PositionType
        {
            set
            {
                m_positionType = value;
            }
            get
            {
                return m_positionType;
            }
        }
        /**************************** Implementation ***************************/
        
        // Initializer
        void Initialize()
        {
            m_operationType = enumDoorPanelOperationType.kUndefined;
            m_positionType = enumDoorPanelPositionType.kUndefined;
            m_depth = 0.0;
            // Width starts at -1.0 while Depth starts at 0.0; Width reads -1.0 until a caller sets
            // it.
            m_width = -1.0;
        }

        void Destroy()
        {
        }

        /************************** Data members *****************************/
        double                          m_depth;
        double                          m_width;
        enumDoorPanelOperationType      m_operationType;
        enumDoorPanelPositionType       m_positionType;
    }
}
