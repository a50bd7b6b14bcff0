/*
 * Builds the mass-group property set: one category titled with a localized mass-group name and
 * holding only the attached-to property.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //MassGroup
   public class MassGroupProperties : _GSimpleObjectProperties<MassGroup>
   {
      /// <summary>
      /// The value is cast to uint as a resource id in AecBaseEx. It is internal so that
      /// MassGroupPropertyProvider can build the same title from it.
      /// </summary>
      internal enum Constants
      {
         //localizable field names
         AECBX_STR_DISPLAYNAME_AECDBMASSGROUP_MASS_GROUP = 13071
      }

      public MassGroupProperties() 
         :base()
      {
      }

      public MassGroupProperties(object obj)
         : base(obj)
      {
      }
      
      public MassGroupProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override string getLocalString()
      {
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBaseEx,
                                                         (uint)Constants.AECBX_STR_DISPLAYNAME_AECDBMASSGROUP_MASS_GROUP);
         return local.LocalText;
      }

      protected override void addPropertyDescriptors()
      {
         // Each property-set instance gets its own new descriptor.
         m_properties.Add(new MassGroupAttachedToDescriptor());
      }
   }
}
