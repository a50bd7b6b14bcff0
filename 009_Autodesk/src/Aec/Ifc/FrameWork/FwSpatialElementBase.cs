/*
 * Abstract base for spatial elements that holds a long name, a framework and a native composition
 * type, and a list of building element line numbers. Both constructors set defaults inside a
 * try/finally that disposes the object if setup throws. The OnInitialize and OnDestroy overrides
 * reset the composition values, create the list and clear it again, so the base class decides when
 * the list exists.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwSpatialElementBase : FwProductBase
    {
        enumCompositionType m_compositionType;
        IfcElementCompositionEnum m_OdcompositionType;
        string m_longName;
        /// <summary>
        /// Created only in OnInitialize; OnDestroy clears it, so it relies on OnInitialize having
        /// run first.
        /// </summary>
        IList<ulong> m_OdBuildingElementsLineNumberList;

        public enumCompositionType CompositionType
        {
            get { return m_compositionType; }
            set { m_compositionType = value; }
        }
        public IfcElementCompositionEnum OdCompositionType
        {
            get { return m_OdcompositionType; }
            set { m_OdcompositionType = value; }
        }
        public string LongName
        {
            get { return m_longName; }
            set { m_longName = value; }

        }

        protected unsafe FwSpatialElementBase(OdDAIObjectId* hOdSpatialElement)
            : base(hOdSpatialElement)
        {

            // The flag is set only as the last step, so Dispose runs only when an exception leaves
            // the try block early.
            bool success = false;
            try
            {
                m_longName = string.Empty;
                m_compositionType = enumCompositionType.kIfcELEMENT;
                m_OdcompositionType = IfcElementCompositionEnum.kIfcELEMENT;
                success = true;
            }
            finally
            {
                if (success == false)
                    Dispose();
            }//end finally
        }

        protected FwSpatialElementBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {
            
            bool success = false;
            try
            {
                // Unlike the handle constructor, this one does not set OdCompositionType, leaving
                // whatever value it already has.
                m_longName = string.Empty;
                m_compositionType = enumCompositionType.kIfcELEMENT;
                success = true;
            }
            finally
            {
                if (success == false)
                    Dispose();
            }//end finally
        }

        protected override void OnInitialize()
        {
            m_compositionType = enumCompositionType.kIfcELEMENT;
            m_OdcompositionType = IfcElementCompositionEnum.kIfcELEMENT;
            m_OdBuildingElementsLineNumberList = new List<ulong>();
        }

        protected override void OnDestroy()
        {
            // Clears the line numbers without setting the field back to null.
            m_OdBuildingElementsLineNumberList.Clear();
            GC.KeepAlive(this);
        }
    }
}
