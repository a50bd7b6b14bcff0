/*
 * Pairs an optional component occurrence with a UCS or origin and derives the combined
 * transformation. It also maps workplane indices to planes: 0 is XY, 1 is XZ, 2 is YZ.
 */
namespace Autodesk.iLogic.Runtime.InventorEntities
{
   public class UcsInComponent
   {
      public Inventor.ComponentOccurrence Occurrence { get; }
      public UcsOrOrigin Ucs { get; }
      internal UcsInComponent(Inventor.ComponentOccurrence occurrence, Inventor.UserCoordinateSystem ucs)
      {
         Occurrence = occurrence;
         Ucs = new UcsOrOrigin(ucs);
      }
      internal UcsInComponent(Inventor.ComponentOccurrence occurrence)
      {
         Occurrence = occurrence;
         Ucs = new UcsOrOrigin(occurrence.Definition.Document as Inventor.Document);
      }
      internal UcsInComponent(Inventor.Document doc)
      {
         Ucs = new UcsOrOrigin(doc);
      }

      /// <summary>
      /// The occurrences are compared by reference, so two null occurrences count as the same.
      /// </summary>
      public bool CoordinateSystemsAreTheSame(UcsInComponent other)
      {
         if (Occurrence != other.Occurrence)
            return false;
         return Ucs.IsSameUcs(other.Ucs);
      }

      internal Inventor.Matrix Transformation
      {
         get
         {
            if (Ucs.IsUcs)
            {
               if (Occurrence != null)
               {
                  // The method works on a copy so the UCS's own matrix is not changed.
                  // Premultiplying by the occurrence transform gives the UCS placement in assembly
                  // space.
                  Inventor.Matrix matrix = Ucs.Ucs.Transformation.Copy();
                  matrix.PreMultiplyBy(Occurrence.Transformation);
                  return matrix;
               }
               else
                  return Ucs.Ucs.Transformation;
            }
            if (Occurrence != null)
               return Occurrence.Transformation;
            // The document origin with no occurrence yields null rather than an identity matrix.
            return null;
         }
      }

      public static Inventor.WorkPlane GetWorkPlane(Inventor.UserCoordinateSystem ucs, int index)
      {
         switch (index)
         {
            case 0:
               return ucs.XYPlane;
            case 1:
               return ucs.XZPlane;
            case 2:
               return ucs.YZPlane;
            default:
               return null;
         }
      }

      public static int GetWorkplaneIndex(Inventor.UserCoordinateSystem ucs, Inventor.WorkPlane wp)
      {
         if (wp == ucs.XYPlane)
            return 0;
         if (wp == ucs.XZPlane)
            return 1;
         if (wp == ucs.YZPlane)
            return 2;
         // Returns -1 when the plane is none of the three UCS planes.
         return -1;
      }
   }
}
