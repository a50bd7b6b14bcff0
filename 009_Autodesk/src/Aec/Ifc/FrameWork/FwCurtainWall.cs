using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  public class FwCurtainWall : FwBuildingElementBase
  {
    #region Private methods

    /// <summary>
    /// Accesses the attributes and aggregation members to retrieve an instance of FwPresentation and assigns the value to the ObjectPresentation property.
    /// </summary>
    protected override void RetrieveObjectPresentation()
    {
      // Material presentation takes priority; body geometry is consulted only when the material
      // yields none.
      ObjectPresentation = GetMaterialPresentation();
      if (ObjectPresentation == null)
      {
        if (BodyRepresentation == null)
        {
          // With neither material nor body geometry, the first child with a presentation is taken,
          // doors and windows are skipped, and a nested curtain wall child wins and ends the
          // search.
          for (int i = 0; i < AggregationChildren.Count; i++)
          {
            if (AggregationChildren[i] is FwDoor || AggregationChildren[i] is FwWindow)
            {
              continue;
            }

            FwProductBase productBase = AggregationChildren[i] as FwProductBase;
            if ((productBase != null) && (productBase.ObjectPresentation != null))
            {
              // Keeps the earliest candidate so that a later non-curtain-wall child never
              // overwrites it.
              if (ObjectPresentation == null)
              {
                ObjectPresentation = productBase.ObjectPresentation;
              }
              if (productBase is FwCurtainWall)
              {
                ObjectPresentation = productBase.ObjectPresentation;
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
      // With no body geometry, the layer follows the same child rules as the presentation,
      // skipping doors and windows and preferring a nested curtain wall.
      if (BodyRepresentation == null)
      {
        for (int i = 0; i < AggregationChildren.Count; i++)
        {
          if (AggregationChildren[i] is FwDoor || AggregationChildren[i] is FwWindow)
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
            if (productBase is FwCurtainWall)
            {
              Layer = productBase.Layer;
              break;
            }
          }
        }
      }
      else if (BodyRepresentation.Layer != null)
      {
        Layer = BodyRepresentation.Layer;
      }
      // Keeps this object reachable until the end of the method, so it is not finalized while its
      // members are still in use.
      GC.KeepAlive(this);
    }

        /// <summary>
        /// Resets the attributes to default values.
        /// </summary>
        private void Initialize()
    {

    }

    private void Destroy()
    {
    }

    #endregion

    #region Internal methods expected by Framework

    /// <summary>
    /// Creates a new instance of curtain wall.
    /// </summary>
    public unsafe FwCurtainWall(OdDAIObjectId* hOdCurtainWall)
      : base(hOdCurtainWall)
    {
    }

        /// <summary>
        /// Initializes a new instance of the FwCurtainWall class.
        /// </summary>
        public FwCurtainWall(ref string globalid, ref string name)
            : base(ref globalid, ref name)
        {
        }
        #endregion
    }
}
