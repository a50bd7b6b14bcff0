/*
 * Maps drawing objects back to model components: a drawing curve to the occurrence behind its
 * geometry, and a balloon to the component definitions of the BOM rows it references.
 */
using System.Collections.Generic;
using iLogic;
using Inventor;

namespace Autodesk.iLogic.Runtime
{
  internal class BalloonUtil
  {
    private BalloonUtil()
    {
    }

    public static ComponentOccurrence GetCurveComponent(DrawingCurve curve)
    {
      if (curve.ModelGeometry == null)
        return null;
      // The property is read by reflection, so geometry without "ContainingOccurrence", or any
      // failure while reading it, gives null.
      return CadObjectUtil.GetPropertyValue(curve.ModelGeometry, "ContainingOccurrence") as ComponentOccurrence;
    }

    public static List<ComponentDefinition> GetComponentDefinitions(Balloon balloon)
    {
      if (!balloon.Attached)
        return null;
      List<ComponentDefinition> componentDefinitionList = new List<ComponentDefinition>();
      // Null means either that the balloon is unattached or that something failed part-way, in
      // which case the partly filled list is discarded. Custom BOM rows are skipped, so an empty
      // list is possible.
      try
      {
        foreach (BalloonValueSet balloonValueSet in balloon.BalloonValueSets)
        {
          DrawingBOMRow referencedRow = balloonValueSet.ReferencedRow;
          if (!referencedRow.Custom)
          {
            foreach (ComponentDefinition componentDefinition in referencedRow.BOMRow.ComponentDefinitions)
              componentDefinitionList.Add(componentDefinition);
          }
        }
      }
      catch
      {
        return null;
      }
      return componentDefinitionList;
    }
  }
}
