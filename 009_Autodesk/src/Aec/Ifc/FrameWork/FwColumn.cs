/*
 * Column element that supplies three hooks of the building-element base: whether its style carries
 * components, which colour to present when the base finds none, and a numeric priority for a
 * representation based on the geometry kinds in it. HasMaterialOnStyle and GetMaterialPresentation
 * both read Style only when it is an FwColumnStyle. GetRepresentationPriority calls itself for
 * mapped geometry, so a mapped item is scored by the representation it points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwColumn : FwBuildingElementBase
    {
        /// <summary>
        /// Both constructors only forward to the base, one with a native object id pointer and the
        /// other with a global id and a name passed by reference.
        /// </summary>
        public unsafe FwColumn(OdDAIObjectId* hOdColumn)
            : base(hOdColumn)
        {
        }

        public FwColumn(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {
        }

        /// <summary>
        /// Flags whether the object has the material.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool HasMaterialOnStyle() 
        {
            FwColumnStyle odColumnStyle = Style as FwColumnStyle;

            // True only when Style is an FwColumnStyle whose component list has at least one
            // entry; a null style or another style type gives false, and the components' materials
            // are not inspected.
            bool hMat = (null != odColumnStyle) && odColumnStyle.ComponentList.Count > 0 ? true : false;

            // Keeps this instance reachable until the result is computed, so the garbage collector
            // cannot reclaim it while its members are still in use.
            System.GC.KeepAlive(this);
            return hMat;
        }

        protected override void RetrieveObjectPresentation()
        {
            RetrieveObjectPresentation(false);
        }

        protected override FwGeneralPresentation GetMaterialPresentation()
        {
            // A presentation from the base wins; the style's components are searched only when the
            // base returns null.
            FwGeneralPresentation general = base.GetMaterialPresentation();
            if (null != general)
                return general;

            if (null == Style)
                return null;

            var columnStyle = Style as FwColumnStyle;
            if (columnStyle == null)
            {
                System.GC.KeepAlive(this);
                return null;
            }

            var typeComponentsList = columnStyle.ComponentList;
            // Components are scanned in order, skipping those without a material, and the search
            // stops at the first surface-style presentation that has a colour; if none matches,
            // general stays null and null is returned.
            for (int idx = 0; idx < typeComponentsList.Count; idx++)
            {
                var comp = typeComponentsList[idx];
                if ((null == comp) || (null == comp.Material))
                {
                    continue;
                }
                var pressList = comp.Material.PresentationList;
                for (int i = 0; i < pressList.Count; ++i)
                {
                    var pres = pressList[i];
                    if (null == pres || null == pres.Colour) continue;

                    if (pres.PresentationType == enumPresentationStyleType.kSurfaceStyleType)
                    {
                        general = new FwGeneralPresentation(pres.Colour);

                        break;
                    }
                }

                // The inner break only leaves the presentation loop, so this check is what ends
                // the component loop.
                if (general != null)
                    break;
            }

            System.GC.KeepAlive(this);
            return general;
        }

        protected override int GetRepresentationPriority(FwRepresentation rep)
        {
            // An empty geometry list returns the same default as a list with no recognized
            // geometry type.
            if (rep.GeometryList.Count <= 0)
            {
                System.GC.KeepAlive(this);
                return LowestPriority + 100;
            }

            var geoList = rep.GeometryList;
            int maxPriority = LowestPriority + 100;
            // Each recognized geometry overwrites the value, so the last recognized item decides:
            // a brep solid then an extruded area solid gives 2, the reverse order gives 5, and
            // unrecognized types leave the value unchanged.
            foreach (FwGeometry geo in geoList)
            {
                switch (geo.GeometryType)
                {
                case enumGeoType.kBrepSolid:
                    maxPriority = 5;
                    break;
                case enumGeoType.kCsgSolid:
                    FwCSGSolid csgSolid = (FwCSGSolid)geo;
                    // A clipping CSG solid scores 1; any other CSG solid scores 4.
                    maxPriority = (csgSolid.IsClipping()) ? 1 : 4;
                    break;
                case enumGeoType.kExtrudedAreaSolid:
                    maxPriority = 2;
                    break;
                case enumGeoType.kSurfaceCurveSweptAreaSolid:
                    maxPriority = 3;
                    break;
                case enumGeoType.kMappedGeometry:
                    FwMappedGeometry mappedGeometry = (FwMappedGeometry)geo;
                    FwRepresentationMap repMap = mappedGeometry.MappingSource;
                    // Recursion scores the mapping source's representation by its own geometry
                    // list, so nested maps resolve to whatever their innermost geometry yields.
                    maxPriority = GetRepresentationPriority(repMap.MappedRepresentation);
                    break;
                default:
                    break;
                }
            }

            System.GC.KeepAlive(this);
            return maxPriority;
        }

        private void Initialize()
        {
        }

        private void Destroy()
        {
        }
    }
}
