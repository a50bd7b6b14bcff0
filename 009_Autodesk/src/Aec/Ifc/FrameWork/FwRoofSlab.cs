/*
 * Models a slab marked as a roof slab, which ranks its representations by the kind of solid
 * geometry they hold. Both constructors set SlabInstanceType to kRoof and dispose the base object
 * if that step throws. GetRepresentationPriority overrides the base ranking and works from the
 * base's LowestPriority value. For mapped geometry it follows the mapping source and ranks that
 * representation by calling itself.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork {
 
    public class FwRoofSlab : FwSlab {
      
        public unsafe FwRoofSlab(OdDAIObjectId* hOdSlab) : base(hOdSlab)
        {
            // Becomes true only after SlabInstanceType is set; otherwise the finally block
            // disposes the base.
            bool constructed = false;
            try
            {
                this.SlabInstanceType = enumSlabInstanceType.kRoof;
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

        public FwRoofSlab(ref string globalId, ref string name) : base(ref globalId, ref name)
        {
            bool constructed = false;
            try
            {
                this.SlabInstanceType = enumSlabInstanceType.kRoof;
                this.SlabInstanceType = enumSlabInstanceType.kRoof;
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

        /// <summary>
        /// Walks every geometry in rep, and each recognised type overwrites priority: Brep is 3,
        /// CSG is 2 and extruded is 1. Unrecognised types leave the current value, so the last
        /// recognised item decides. For example, [Brep, extruded] gives 1, and [extruded, Brep]
        /// gives 3.
        /// </summary>
        protected override int GetRepresentationPriority(FwRepresentation rep)
        {
            // An empty list returns LowestPriority + 100 at once. A list with no recognised types
            // also ends with that same value.
            if (rep.GeometryList.Count == 0)
            {
                GC.KeepAlive(this);
                return base.LowestPriority + 100;
            }
            IList<FwGeometry> geometryList = rep.GeometryList;
            int priority = base.LowestPriority + 100;
            using (IEnumerator<FwGeometry> enumerator = geometryList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    switch (enumerator.Current.GeometryType)
                    {
                        case enumGeoType.kBrepSolid:
                            priority = 3;
                            break;
                        case enumGeoType.kCsgSolid:
                            priority = 2;
                            break;
                        case enumGeoType.kExtrudedAreaSolid:
                            priority = 1;
                            break;
                        case enumGeoType.kMappedGeometry:
                            // The cast relies on kMappedGeometry meaning the item is an
                            // FwMappedGeometry.
                            FwMappedGeometry mappedGeometry = (FwMappedGeometry)enumerator.Current;
                            FwRepresentationMap mappingSource = mappedGeometry.MappingSource;
                            // The mapped item takes the priority of its source representation. For
                            // example, a source holding one CSG solid gives 2.
                            priority = this.GetRepresentationPriority(mappingSource.MappedRepresentation);
                            break;
                    }
                }
            }
            // Keeps this object reachable until the ranking is done.
            GC.KeepAlive(this);
            return priority;
        }

        private void Initialize()
        {
            this.SlabInstanceType = enumSlabInstanceType.kRoof;
        }

        private void Destroy()
        {
            
        }
    }
}
