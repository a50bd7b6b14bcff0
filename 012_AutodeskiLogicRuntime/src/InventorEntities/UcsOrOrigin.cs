/*
 * Wraps either a user coordinate system or a document's default origin, exposing three workplanes
 * indexed 0–2 in a fixed order. The `Name` property reports `OriginName` whenever no UCS is held.
 */
namespace Autodesk.iLogic.Runtime.InventorEntities
{
   public class UcsOrOrigin
   {
      public const string OriginName = "origin";
      public Inventor.UserCoordinateSystem Ucs { get; }
      public bool IsUcs { get { return Ucs != null; } }
      public string Name { get { return Ucs == null ? OriginName : Ucs.Name; } }

      internal UcsOrOrigin(Inventor.UserCoordinateSystem ucs)
      {
         Ucs = ucs;
         for (int i = 0; i < 3; ++i)
            Workplanes[i] = UcsInComponent.GetWorkPlane(ucs, i);
      }

      internal UcsOrOrigin(Inventor.Document doc)
      {
         // A null document or an unsupported document type leaves all three slots null.
         if (doc == null)
            return;
         Inventor.WorkPlanes wpPlanes;
         if (doc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
            wpPlanes = (doc as Inventor.PartDocument).ComponentDefinition.WorkPlanes;
         else if (doc.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
            wpPlanes = (doc as Inventor.AssemblyDocument).ComponentDefinition.WorkPlanes;
         else
            return;
         // The document's first three work planes are stored here in reverse order.
         this.Workplanes[0] = wpPlanes[3];
         this.Workplanes[1] = wpPlanes[2];
         this.Workplanes[2] = wpPlanes[1];
      }

      public Inventor.WorkPlane[] Workplanes { get; } = new Inventor.WorkPlane[3];

      public Inventor.WorkPlane GetWorkPlane(int index)
      {
         // Unlike the static `UcsInComponent.GetWorkPlane`, an index outside 0–2 throws instead of
         // returning null.
         return Workplanes[index];
      }

      public bool IsSameUcs(UcsOrOrigin other)
      {
         if (this.IsUcs != other.IsUcs)
            return false;
         if (this.IsUcs)
            return this.Ucs == other.Ucs;
         // Any two origins compare equal here. Telling origins apart by occurrence is left to
         // `CoordinateSystemsAreTheSame`.
         return true;
      }
   }
}
