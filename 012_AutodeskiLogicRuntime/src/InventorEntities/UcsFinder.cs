/*
 * Resolves a named user coordinate system either in the document itself or in one component
 * occurrence. It falls back to the document's or the component's default origin planes when the
 * name is exactly `OriginName`. Lookups that find nothing return null, and the public entry point
 * turns that null into an `ArgumentException` built from a resource message.
 */
using System;
using System.Globalization;
using Inventor;

namespace Autodesk.iLogic.Runtime.InventorEntities
{
   public static class UcsFinder
   {
      public static UcsInComponent GetUcs(Inventor.Document document, Autodesk.iLogic.Types.ComponentArgument component,
         string ucsName, string visibleCallerName)
      {
         UserCoordinateSystem ucs;
         // This stays null on the containing-assembly path. The result then carries no occurrence,
         // and its transformation uses the UCS alone.
         ComponentOccurrence occurrence = null;
         if (Autodesk.iLogic.Types.ComponentArgument.IsContainingAssembly(component))
         {
            UserCoordinateSystems ucss;
            // Any document that is not a part is cast as an assembly.
            if (document.DocumentType == DocumentTypeEnum.kPartDocumentObject)
               ucss = ((Inventor.PartDocument) document).ComponentDefinition.UserCoordinateSystems;
            else
               ucss = ((Inventor.AssemblyDocument)document).ComponentDefinition.UserCoordinateSystems;
            ucs = GetUcs(ucss, ucsName);
            if (ucs != null)
               return new UcsInComponent(occurrence, ucs);
            // A real UCS named "origin" is found first and wins. `string.Equals` here is ordinal
            // and case-sensitive, so "Origin" does not match.
            if (string.Equals(ucsName, UcsOrOrigin.OriginName))
               return new UcsInComponent(document);
            throw new ArgumentException(string.Format(Resources.ExceptionMsgs.UcsNotFoundInDocument, visibleCallerName, ucsName, document.DisplayName));
         }
         else
         {
            occurrence = AssemblyUtil.FindComponent(document, component, visibleCallerName, ucsName);

            // A suppressed component is rejected before its definition is read.
            if (occurrence.Suppressed)
               throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.ExceptionMsgs.ComponentIsSuppressed, visibleCallerName, occurrence.Name));
            ucs = GetUcsInComponent(occurrence, ucsName);
            if (ucs != null)
               return new UcsInComponent(occurrence, ucs);
            if (string.Equals(ucsName, UcsOrOrigin.OriginName))
               return new UcsInComponent(occurrence);
            throw new ArgumentException(string.Format(Resources.ExceptionMsgs.UcsNotFound, visibleCallerName, ucsName, Autodesk.iLogic.Types.ComponentArgument.GetDisplayName(component)));
         }
      }

      public static UserCoordinateSystem GetUcsInComponent(ComponentOccurrence componentOccurrence, string ucsName)
      {
         var definition = componentOccurrence.Definition;
         UserCoordinateSystems ucss = null;
         UserCoordinateSystem ucs = null;

         // Definitions that are neither part nor assembly leave `ucss` null, so the method returns
         // null.
         if((definition as PartComponentDefinition) is PartComponentDefinition pCompDef)
            ucss = pCompDef.UserCoordinateSystems;
         else if(definition is AssemblyComponentDefinition aCompDef)
            ucss = aCompDef.UserCoordinateSystems;
         if (ucss != null)
            ucs = GetUcs(ucss, ucsName);
         return ucs;
      }

      public static UserCoordinateSystem GetUcs(UserCoordinateSystems ucSystems, string ucsName)
      {
         UserCoordinateSystem result;
         try
         {
            // The collection indexer throws when the name is absent. The catch turns every such
            // failure into a null result.
            result = ucSystems[ucsName];
         }
         catch
         {
            result = null;
         }
         return result;
      }
   }
}
