/*
 * Wraps a ramp element with its shape type and decides which presentation and CAD layer the ramp
 * uses. Both lookups first try the ramp's own data. When the ramp has no body representation, they
 * fall back to its aggregation children, skip railings, and prefer a generic element of
 * ramp-flight type over whichever child matched first. RetrieveObjectPresentation also tries the
 * material presentation before anything else, while RetrieveLayer does not.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwRamp : FwBuildingElementBase
    {
        #region Attributes
        enumRampShapeType m_RampShapeType = enumRampShapeType.kNotdefined;
        #endregion

        #region Constructor/Intitializer

        /// <summary>
        /// Creates a new instance of Ramp.
        /// </summary>
        public unsafe FwRamp(OdDAIObjectId* hOdRamp)
            : base(hOdRamp)
        {
            bool constructed = false;
            try
            {
                this.m_RampShapeType = enumRampShapeType.kNotdefined;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        /// <summary>
        /// Initializes a new instance of the FwRamp class.
        /// </summary>
        public FwRamp(ref string globalid, ref string name, ref enumRampShapeType shapeType)
            : base(ref globalid, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_RampShapeType = enumRampShapeType.kNotdefined;
                // The caller's shapeType replaces the default just set; the parameter is only
                // read, so the caller's variable is left as it was.
                m_RampShapeType = shapeType;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
}
        #endregion

        #region "Getter/Setters"
        /// <summary>
        /// Gets or sets  the Ramp m_RampShapeType.
        /// </summary>
        public enumRampShapeType RampShapeType
        {
            get
            {
                return m_RampShapeType;
            }
            set
            {
                m_RampShapeType = value;
            }
        }
      #endregion

      #region Private methods
      /// <summary>
      /// Accesses the attributes and aggregation members to retrieve an instance of FwPresentation and assigns the value to the ObjectPresentation property.
      /// </summary>
      protected override void RetrieveObjectPresentation()
      {
        // A material presentation wins outright; the body-representation and child checks below
        // run only when it is null.
        ObjectPresentation = GetMaterialPresentation();
        if (ObjectPresentation == null)
        {
          if (BodyRepresentation == null)
          {
            for (int i = 0; i < AggregationChildren.Count; i++)
            {
              // Railings are skipped, so the ramp never takes its appearance from an attached
              // railing.
              if (AggregationChildren[i] is FwRailing)
              {
                continue;
              }

              FwProductBase productBase = AggregationChildren[i] as FwProductBase;
              if ((productBase != null) && (productBase.ObjectPresentation != null))
              {
                // The first child that has a presentation becomes the fallback. Example: children
                // [railing R, element A with P1, ramp flight F with P2] give P1 from A, then P2
                // from F, and the loop stops; without F the result stays P1, and with no matching
                // child it stays null.
                if (ObjectPresentation == null)
                {
                  ObjectPresentation = productBase.ObjectPresentation;
                }
                FwGenericElement FwGenericElement = productBase as FwGenericElement;
                if (FwGenericElement != null && FwGenericElement.ElementType == enumGenericElementType.kIfcRampFlight)
                {
                  ObjectPresentation = FwGenericElement.ObjectPresentation;
                  break;
                }
              }
            }
          }
          else
          {
            ObjectPresentation = GetGeometryPresentation();
          }
        }
      }

      /// <summary>
      /// Accesses the attributes and aggregation members to retrieve an instance of FwCadLayer and assigns the value to the Layer property.
      /// </summary>
      protected override void RetrieveLayer()
      {
        // Unlike RetrieveObjectPresentation, Layer is not cleared first, so a layer already set is
        // kept unless a ramp-flight child or the body representation supplies one.
        if (BodyRepresentation == null)
        {
          for (int i = 0; i < AggregationChildren.Count; i++)
          {
            if (AggregationChildren[i] is FwRailing)
            {
              continue;
            }

            FwProductBase productBase = AggregationChildren[i] as FwProductBase;
            if ((productBase != null) && (productBase.Layer != null))
            {
              if (Layer == null)
              {
                Layer = productBase.Layer;
              }
              FwGenericElement FwGenericElement = productBase as FwGenericElement;
              if (FwGenericElement != null && FwGenericElement.ElementType == enumGenericElementType.kIfcRampFlight)
              {
                Layer = FwGenericElement.Layer;
                break;
              }
            }
          }
        }
        else if (BodyRepresentation.Layer != null)
        {
          Layer = BodyRepresentation.Layer;
        }
        // Keeps this instance reachable until the lookups above have finished, so it cannot be
        // finalized partway through them.
        GC.KeepAlive(this);
      }
      /// <summary>
      /// Resets the attributes to default values.
      /// </summary>
      private void Initialize()
        {
            this.m_RampShapeType = enumRampShapeType.kNotdefined;
        }
        private void Destroy()
        {
        }
      #endregion
  }
}
