/*
 * Holds a roof element's roof type and a list of roof slab components, built on a building element
 * base. The base is created either from a native object id pointer or from a global id and name.
 * Both constructors start with roof type kNotdefined and an empty slab list. If the constructor
 * body throws, the finally block disposes the base object before the exception leaves. Destroy
 * disposes each non-null slab and then empties the list.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwRoof: FwBuildingElementBase
    {
        /// <summary>
        /// Both constructors start this at kNotdefined; the second one then overwrites it with the
        /// caller's roofType.
        /// </summary>
        private enumRoofType m_roofType;
        /// <summary>
        /// Destroy disposes every non-null slab in this list before clearing it.
        /// </summary>
        private IList<FwRoofSlab> m_componentList;

        public unsafe FwRoof(OdDAIObjectId* hOdRoof): base(hOdRoof)
        {
            // Set only after every field is assigned. If an assignment throws first, the finally
            // block sees false and disposes the already-built base object.
            bool constructed = false;
            try
            {
                this.m_roofType = enumRoofType.kNotdefined;
                this.m_componentList = new List<FwRoofSlab>();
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

        public FwRoof(ref string globalId, ref string name, ref enumRoofType roofType) : base(ref globalId, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_roofType = enumRoofType.kNotdefined;
                this.m_componentList = new List<FwRoofSlab>();
                this.m_roofType = roofType;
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

        public enumRoofType RoofType
        {
            get
            {
                return this.m_roofType;
            }
            set
            {
                this.m_roofType = value;
            }
        }

        /// <summary>
        /// The setter swaps the list reference only, so slabs in the previous list are not disposed
        /// here.
        /// </summary>
        public IList<FwRoofSlab> ComponentList
        {
            get
            {
                return this.m_componentList;
            }
            set
            {
                this.m_componentList = value;
            }
        }

        private void Initialize()
        {
            this.m_roofType = enumRoofType.kNotdefined;
            this.m_componentList = new List<FwRoofSlab>();
        }

        private void Destroy()
        {
            IList<FwRoofSlab> componentList = this.m_componentList;
            if (componentList != null)
            {
                foreach (FwRoofSlab temp_slab in componentList)
                {
                    if (temp_slab != null)
                    {
                        temp_slab.Dispose();
                    }
                }
                this.m_componentList.Clear();
            }
            // Keeps this object reachable until the loop above has finished, so it cannot be
            // finalized while its list is still in use.
            GC.KeepAlive(this);
        }
    }
}
