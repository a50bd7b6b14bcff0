/*
 * Offers the railing property set through a provider and registers a factory that builds it for
 * Railing objects as external-only properties. The provider title uses RailingObjectProperties'
 * resource constant, so both show the same localized railing name.
 */
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //Railing
   public class RailingPropertyProvider : _GSimplePropertyProvider<RailingObjectProperties, Railing>
   {	
      /// <summary>
      /// Passes the same fixed false and true flags as the mass-element and mass-group providers.
      /// </summary>
      public RailingPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public RailingPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecAArch, (uint)RailingObjectProperties.Constants.AECAA_STR_DISPLAYNAME_AECDBRAILING_RAILING);
         return local.LocalText;
      }
   }

   public class RailingProviderFactory : _GPropertyProviderFactory<RailingPropertyProvider, Railing>
   {
      public RailingProviderFactory()
         : base(PropertyCollectionBehaviorType.ExternalOnly)
      {
      }
   }
}
