/*
 * Builds fixed categorization tables for 23 framework element classes: one dictionary maps each
 * class to an initially empty list of 64-bit ids, and another maps the indices 0 to 22 to the same
 * classes in a set sequence. Only the index table is exposed, through SequenceIndex; the
 * constructor fills both tables and no other member of the class writes to them. Dispose does no
 * cleanup of its own beyond suppressing finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// This class is used to categorizer the object using the queries during the serialization.
    /// </summary>
    public class FwObjectCategorizer : IDisposable
    {
        /// <summary>
        /// Keyed by class; every list starts empty, and each class is added once because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        private IDictionary<Type, IList<UInt64>> m_OdObjectList;
        /// <summary>
        /// Keys run from 0 to 22 with no gaps and cover the same 23 classes as m_OdObjectList, but
        /// in a different order, with FwWall first and FwObjectBase last.
        /// </summary>
        private IDictionary<int, Type> m_IndextoType;

        public FwObjectCategorizer()
        {
            m_OdObjectList = new Dictionary<Type, IList<UInt64>>();
            m_OdObjectList.Add(typeof(FwBeam), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwColumn), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwCurtainWall), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwDoor), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwFooting), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwFurnishingElement), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwPile), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwPlate), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwRailing), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwRamp), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwRoof), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwSlab), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwSpace), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwStair), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwMember), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwWall), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwWindow), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwCovering), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwDistributionElementBase), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwElementComponentBase), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwTransportElement), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwBuildingElementProxy), new List<UInt64>());
            m_OdObjectList.Add(typeof(FwObjectBase), new List<UInt64>());

            m_IndextoType = new Dictionary<int, Type>();
            // Explicit integer keys give callers a fixed sequence to walk, independent of
            // dictionary enumeration order.
            m_IndextoType.Add(0, typeof(FwWall));
            m_IndextoType.Add(1, typeof(FwCurtainWall));
            m_IndextoType.Add(2, typeof(FwRoof));
            m_IndextoType.Add(3, typeof(FwStair));
            m_IndextoType.Add(4, typeof(FwBeam));
            m_IndextoType.Add(5, typeof(FwColumn));
            m_IndextoType.Add(6, typeof(FwDoor));
            m_IndextoType.Add(7, typeof(FwFooting));
            m_IndextoType.Add(8, typeof(FwFurnishingElement));
            m_IndextoType.Add(9, typeof(FwPile));
            m_IndextoType.Add(10, typeof(FwPlate));
            m_IndextoType.Add(11, typeof(FwRailing));
            m_IndextoType.Add(12, typeof(FwRamp));
            m_IndextoType.Add(13, typeof(FwSlab));
            m_IndextoType.Add(14, typeof(FwSpace));
            m_IndextoType.Add(15, typeof(FwMember));
            m_IndextoType.Add(16, typeof(FwWindow));
            m_IndextoType.Add(17, typeof(FwCovering));
            m_IndextoType.Add(18, typeof(FwDistributionElementBase));
            m_IndextoType.Add(19, typeof(FwElementComponentBase));
            m_IndextoType.Add(20, typeof(FwTransportElement));
            m_IndextoType.Add(21, typeof(FwBuildingElementProxy));
            m_IndextoType.Add(22, typeof(FwObjectBase));

        }

        /// <summary>
        /// Returns the field itself rather than a copy, so any change a caller makes is seen by
        /// this instance.
        /// </summary>
        public IDictionary<int, Type> SequenceIndex
        {
            get
            {
                return m_IndextoType;
            }
        }

        /// <summary>
        /// Overridable dispose hook that does nothing here; a derived class can release its own
        /// resources by overriding it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after disposing, which only has an effect if a derived
            // class declares a finalizer.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
            return;
        }
    }
}
