/*
 * Models a stair element with a shape type and decides where the stair's presentation and layer
 * come from. If the stair has its own body representation, both are taken from its geometry or
 * body. If it has none, both are borrowed from its aggregation children. Railings are skipped, the
 * first child that has a value is taken, and a generic element of type kIfcStairFlight replaces
 * that value and stops the search.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwStair: FwBuildingElementBase
    {
        private string m_name;
        private enumStairShapeType m_StairShapeType;
        public unsafe FwStair(OdDAIObjectId* hOdStair): base(hOdStair)
        {
            // Becomes true only after the shape type is set; otherwise the finally block disposes
            // the base object.
            bool constructed = false;
            try
            {
                this.m_StairShapeType = enumStairShapeType.kNotdefined;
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

        public FwStair(ref string globalid, ref string name, ref enumStairShapeType shapeType) : base(ref globalid, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_StairShapeType = enumStairShapeType.kNotdefined;
                this.m_StairShapeType = shapeType;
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

        public enumStairShapeType StairShapeType
        {
            get
            {
                return this.m_StairShapeType;
            }
            set
            {
                this.m_StairShapeType = value;
            }
        }

        /// <summary>
        /// A material presentation wins first; the fallbacks below run only when it is null. For
        /// example, with children [railing, slab with P1, stair flight with P2] the result is P2.
        /// Without the flight the result would be P1.
        /// </summary>
        protected override void RetrieveObjectPresentation()
        {
            this.ObjectPresentation = this.GetMaterialPresentation();
            if (this.ObjectPresentation == null)
            {
                if (this.BodyRepresentation == null)
                {
                    for (int i = 0; i < base.AggregationChildren.Count; i++)
                    {
                        FwObjectBase child = base.AggregationChildren[i];
                        // Railings are never used as a source, even when they are the only child
                        // with a presentation.
                        if (!(child is FwRailing))
                        {
                            FwProductBase fwProductBase = child as FwProductBase;
                            if (fwProductBase != null && fwProductBase.ObjectPresentation != null)
                            {
                                // Only the first suitable child fills an empty presentation; later
                                // children can replace it only if they are stair flights.
                                if (this.ObjectPresentation == null)
                                {
                                    this.ObjectPresentation = fwProductBase.ObjectPresentation;
                                }
                                FwGenericElement fwGenericElement = fwProductBase as FwGenericElement;
                                // A stair flight overrides any earlier pick, and the loop breaks,
                                // so children after it are not looked at.
                                if (fwGenericElement != null && fwGenericElement.ElementType == enumGenericElementType.kIfcStairFlight)
                                {
                                    this.ObjectPresentation = fwGenericElement.ObjectPresentation;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With a body representation, the children are not consulted, and the result
                    // is whatever GetGeometryPresentation returns.
                    this.ObjectPresentation = this.GetGeometryPresentation();
                }
            }
        }

        /// <summary>
        /// Follows the same child-search rules as RetrieveObjectPresentation, but there is no
        /// material step first. For example, with children [slab with layer A, stair flight with
        /// layer B] the layer becomes B.
        /// </summary>
        protected override void RetrieveLayer()
        {
            if (this.BodyRepresentation == null)
            {
                for (int i = 0; i < base.AggregationChildren.Count; i++)
                {
                    FwObjectBase child = base.AggregationChildren[i];
                    if (!(child is FwRailing))
                    {
                        FwProductBase fwProductBase = child as FwProductBase;
                        if (fwProductBase != null && fwProductBase.Layer != null)
                        {
                            // An existing layer is kept unless a stair flight is found; this
                            // includes a value that was already set before the loop.
                            if (this.Layer == null)
                            {
                                this.Layer = fwProductBase.Layer;
                            }
                            FwGenericElement fwGenericElement = fwProductBase as FwGenericElement;
                            if (fwGenericElement != null && fwGenericElement.ElementType == enumGenericElementType.kIfcStairFlight)
                            {
                                this.Layer = fwGenericElement.Layer;
                                break;
                            }
                        }
                    }
                }
            }
            else if (this.BodyRepresentation.Layer != null)
            {
                // With a body representation, the layer is copied only when the body has one;
                // otherwise Layer keeps its current value.
                this.Layer = this.BodyRepresentation.Layer;
            }
            // Keeps this object reachable until the layer lookup is complete.
            GC.KeepAlive(this);
        }

        private void Initialize()
        {
            this.m_StairShapeType = enumStairShapeType.kNotdefined;
        }

        private void Destroy()
        {
          
        }
    }
}
