/*
 * Builds the railing property set: one category titled with a localized railing name, holding the
 * fixed-posts-at-corner property.
 */
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //Railing
   public class RailingObjectProperties : _GSimpleObjectProperties<Railing>
   {				
      /// <summary>
      /// The value is cast to uint as a resource id in the AecAArch library. It is internal so that
      /// RailingPropertyProvider can show the same title.
      /// </summary>
      internal enum Constants
      {
         //localizable field names
         AECAA_STR_DISPLAYNAME_AECDBRAILING_RAILING = 14751
      }

      public RailingObjectProperties() 
         :base()
      {
      }

      public RailingObjectProperties(object obj)
         : base(obj)
      {
      }
      
      public RailingObjectProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override string getLocalString()
      {
         // A new LocalizableString is built on every call, so the title is looked up each time.
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecAArch, (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBRAILING_RAILING);
         return local.LocalText;
      }

      protected override void addPropertyDescriptors()
      {
         m_properties.Add(new FixedPostsAtCornerDescriptor());
      }      
   }
}
