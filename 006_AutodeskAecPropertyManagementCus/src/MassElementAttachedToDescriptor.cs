using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   /// <summary>
   /// Reports the parent a mass element is attached to, as its handle in parentheses, or the
   /// localized "none" text.
   /// </summary>
   public class MassElementAttachedToDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      /// <summary>
      /// Resource ids looked up in the application's own string libraries; the values must match
      /// those libraries.
      /// </summary>
      internal enum Constants
      {
         //localizable field names
         IDS_AECXBASE_OPM_ATTACHEDTO = 21471,
         AECB_STR_NONE = 14011
      }

      public MassElementAttachedToDescriptor()
      {
         Name         = "MassElementAttachedTo";
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecXbase, 
                                                         (uint)Constants.IDS_AECXBASE_OPM_ATTACHEDTO);
         DisplayName = local.LocalText;
         Description = DisplayName;
         // The descriptor supplies its own values.
         ValueProvider = this;
      }
      
      public virtual object getPropertyValue(object obj)
      {
         if (obj is MassElement)
         {
            // the result we will return - by default a 'none'
            LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBase, (uint)Constants.AECB_STR_NONE);
            string attachedTo = local.LocalText;
            
            MassElement element = obj as MassElement;
            
            // Get the parent. It needs to exist and not be the MS.
            ObjectId objId = ObjectId.Null;
            // Placeholder value; ParentMassing overwrites it through the out parameter.
            Operation theOp = (Operation)(-1);
            try
            {
               // Get the parent. It needs to exist and not be the MS.
               element.ParentMassing(out objId, out theOp);
            }
            catch(Autodesk.AutoCAD.Runtime.Exception)
            {
               // A failing parent lookup is shown as "none" rather than propagated.
               return attachedTo;
            }

            // If it is the model space, we should return a 'none' - which is the default
            if (objId.IsNull)
            {
               return attachedTo;
            }
            else
            {
               // The transaction manager comes from the parent's database, which may not be the
               // active one.
               TransactionManager tm = PropertyUtilities.getTransactionManager(objId);
               Transaction trans = PropertyUtilities.startTransaction(tm);
               try
               {
                  // Just in case it was not in the active database
                  DBObject dbObj = PropertyUtilities.getObject(objId, tm);

                  // Handle shown in parentheses, for example "(2A7)".
                  attachedTo = "(" + dbObj.Handle.ToString() + ")";

                  PropertyUtilities.commit(trans);
               }
               catch
               {
                  // If opening the parent fails, the "none" text is kept.
                  PropertyUtilities.abort(trans);
               }
               finally
               {
                  PropertyUtilities.dispose(trans);
               }
            }
            
            return attachedTo;
         }
         
         // Null for anything that is not a MassElement.
         return null;
      }
   }
}
