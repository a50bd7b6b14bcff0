namespace Autodesk.iLogic.Runtime.InventorEntities
{
   /// <summary>
   /// Represents a workplane defined by a ucs in a component occurrence, or by the default workplanes in a document,
   /// or in a component if no ucs is specified
   /// </summary>
   public class UcsWorkplaneInComponent
   {
      /// <summary>
      /// This holds 0 for XY, 1 for XZ or 2 for YZ, as used by UcsOrOrigin.GetWorkPlane.
      /// </summary>
      public int PlaneIndex { get; }
      public UcsOrOrigin Ucs
      {
         get { return this.UcsInComponent.Ucs; }
      }
      public Inventor.ComponentOccurrence Occurrence
      {
         get { return this.UcsInComponent.Occurrence; }
      }
      public UcsInComponent UcsInComponent { get; }
      /// <summary>
      /// The occurrence may be null, which means the UCS belongs to the top-level document.
      /// </summary>
      public UcsWorkplaneInComponent(Inventor.ComponentOccurrence occurrence, Inventor.UserCoordinateSystem ucs, int planeIndex)
      {
         this.UcsInComponent = new UcsInComponent(occurrence, ucs);
         this.PlaneIndex = planeIndex;
      }
      public UcsWorkplaneInComponent(Inventor.ComponentOccurrence occurrence, int planeIndex)
      {
         this.UcsInComponent = new UcsInComponent(occurrence);
         this.PlaneIndex = planeIndex;
      }
      /// <summary>
      /// The document's default planes are used with no occurrence, so the plane is in document
      /// space.
      /// </summary>
      public UcsWorkplaneInComponent(Inventor.Document document, int planeIndex)
      {
         this.UcsInComponent = new UcsInComponent(document);
         this.PlaneIndex = planeIndex;
      }
   }
}
