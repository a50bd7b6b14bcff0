/*
 * Offers the mass-element property set through a provider and registers a factory that builds it
 * for MassElement objects as external-only properties. The provider's title comes from the same
 * resource constant as MassElementProperties, so both show the same localized name.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //MassElement
   public class MassElementPropertyProvider : _GSimplePropertyProvider<MassElementProperties, MassElement>
   {	
      public MassElementPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public MassElementPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         // A new LocalizableString is built on every call, so the text is looked up each time the
         // title is requested.
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBaseEx,
                                                         (uint)MassElementProperties.Constants.AECBX_STR_DISPLAYNAME_AECDBMASSELEM_MASS_ELEMENT);
         return local.LocalText;
      }
   }

   public class MassElementProviderFactory : _GPropertyProviderFactory<MassElementPropertyProvider, MassElement>
   {
      public MassElementProviderFactory()
         : base(PropertyCollectionBehaviorType.ExternalOnly)
      {
      }
   }
}
