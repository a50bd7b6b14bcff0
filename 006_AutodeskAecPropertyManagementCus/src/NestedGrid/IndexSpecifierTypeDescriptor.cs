/*
 * Maps each of three index specifier classes (boundary edge, explicit and location) to a localized
 * type name under a localized property title. EdgeAssignmentTypeDescriptor derives from it and
 * overrides getPropertyValue to pass in an edge assignment's specifier.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class IndexSpecifierTypeDescriptor : TypePropertyDescriptor
   {
      public IndexSpecifierTypeDescriptor() : base(StringResourceManager.GetString("NestedGrid.IndexSpecifier.Type"))
      {
         Add(typeof(IndexSpecifierBoundaryEdge), StringResourceManager.GetString("NestedGrid.IndexSpecifier.Type.BoundaryEdge"));
         Add(typeof(IndexSpecifierExplicit), StringResourceManager.GetString("NestedGrid.IndexSpecifier.Type.Explicit"));
         Add(typeof(IndexSpecifierLocation), StringResourceManager.GetString("NestedGrid.IndexSpecifier.Type.Location"));
      }
   }
}
