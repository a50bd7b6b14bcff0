/*
 * Gives a mass group a read-only attached-to property. Its value is the parent massing's handle in
 * parentheses, or a localized "none" text when there is no parent or the parent can't be opened.
 * The parent is opened through the transaction manager of its own id. That transaction is
 * committed on success, aborted on failure and disposed in every case.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   public class MassGroupAttachedToDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      /// <summary>
      /// Both values are cast to uint as resource ids: the first names the property from AecXbase,
      /// and the second gives the fallback text from AecBase.
      /// </summary>
      internal enum Constants
      {
         //localizable field names
         IDS_AECXBASE_OPM_ATTACHEDTO = 21471,
         AECB_STR_NONE = 14011
      }

      public MassGroupAttachedToDescriptor()
      {
         Name         = "MassGroupAttachedTo";
         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecXbase, 
                                                         (uint)Constants.IDS_AECXBASE_OPM_ATTACHEDTO);
         DisplayName = local.LocalText;
         Description = DisplayName;
         ValueProvider = this;
      }
      
      public virtual object getPropertyValue(object obj)
      {
         if (obj is MassGroup)
         {
            // the result we will return - by default a 'none'
            LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecBase,
                                                            (uint)Constants.AECB_STR_NONE);
            string attachedTo = local.LocalText;
            
            MassGroup massGroup = obj as MassGroup;
            
            // Get the parent. It needs to exist and not be the MS.
            ObjectId massGroupId = ObjectId.Null;
            // C# requires a ref argument to be definitely assigned, so theOp is seeded with a cast
            // -1 before the ParentMassing call.
            Operation theOp = (Operation)(-1);

            massGroupId = massGroup.ParentMassing(ref theOp);

            // If it is the model space, we should return a 'none' - which is the default
            if (massGroupId.IsNull)
            {
               return attachedTo;
            }
            else
            {
               TransactionManager tm = PropertyUtilities.getTransactionManager(massGroupId);
               Transaction trans = PropertyUtilities.startTransaction(tm);
               try
               {
                  // Just in case it was not in the active database
                  DBObject dbObj = PropertyUtilities.getObject(massGroupId, tm);

                  // For a parent with handle 2A, the value becomes "(2A)".
                  attachedTo = "(" + dbObj.Handle.ToString() + ")";

                  PropertyUtilities.commit(trans);
               }
               catch
               {
                  // After a failed open the abort leaves attachedTo at the "none" text.
                  PropertyUtilities.abort(trans);
               }
               finally
               {
                  PropertyUtilities.dispose(trans);
               }
            }
            
            return attachedTo;
         }
         
         // Any other type, including null, yields null.
         return null;
      }
   }
}
