/*
 * Offers the mass-group property set through a provider and registers a factory that builds it for
 * MassGroup objects as external-only properties. The provider title reads MassGroupProperties'
 * internal resource constant, so provider and property set show the same localized name.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //MassGroup
   public class MassGroupPropertyProvider : _GSimplePropertyProvider<MassGroupProperties, MassGroup>
   {	
      /// <summary>
      /// Passes the same fixed false and true flags as the mass-element and railing providers.
      /// </summary>
      public MassGroupPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public MassGroupPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBaseEx,
                                                         (uint)MassGroupProperties.Constants.AECBX_STR_DISPLAYNAME_AECDBMASSGROUP_MASS_GROUP);
         return local.LocalText;
      }
   }

   public class MassGroupProviderFactory : _GPropertyProviderFactory<MassGroupPropertyProvider, MassGroup>
   {
      public MassGroupProviderFactory()
         : base(PropertyCollectionBehaviorType.ExternalOnly)
      {
      }
   }
}
