/*
 * Builds the property set shown for a mass element: one category titled with a localized
 * mass-element name, holding the attached-to property.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //MassElement
   public class MassElementProperties : _GSimpleObjectProperties<MassElement>
   {				
      /// <summary>
      /// The value is cast to uint and used as a resource id in the AecBaseEx library. It is
      /// internal so that MassElementPropertyProvider can build the same title from it.
      /// </summary>
      internal enum Constants
      {
         //localizable field names
         AECBX_STR_DISPLAYNAME_AECDBMASSELEM_MASS_ELEMENT = 13070
      }

      public MassElementProperties() 
         :base()
      {
      }

      public MassElementProperties(object obj)
         : base(obj)
      {
      }
      
      public MassElementProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override string getLocalString()
      {
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBaseEx,
                                                         (uint)Constants.AECBX_STR_DISPLAYNAME_AECDBMASSELEM_MASS_ELEMENT);
         return local.LocalText;
      }

      protected override void addPropertyDescriptors()
      {
         // Each property-set instance gets its own new descriptor.
         m_properties.Add(new MassElementAttachedToDescriptor());
      }
   }
}
