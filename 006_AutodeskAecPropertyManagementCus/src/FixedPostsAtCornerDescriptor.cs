/*
 * Reports whether a railing's components include fixed posts at corners, or gives no value when
 * the railing's style fixes post dimensions. The style is read inside a transaction opened on the
 * style id's own transaction manager. That transaction is committed on success, aborted on failure
 * and disposed in every case.
 */
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   public class FixedPostsAtCornerDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public FixedPostsAtCornerDescriptor()
      {
         Name         = "FixedPostsAtCorner";
         DisplayName  = StringResourceManager.GetString("Railing.FixedPostsAtCorner");
         Description  = DisplayName;
         ValueProvider = this;
      }
      
      public virtual object getPropertyValue(object obj)
      {
         if (obj is Railing)
         {
            Railing railing = obj as Railing;

            Autodesk.AutoCAD.DatabaseServices.ObjectId objId = railing.StyleId;

            // Lets get the transaction manger associated with this object.
            Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = PropertyUtilities.getTransactionManager(objId);

            Autodesk.AutoCAD.DatabaseServices.Transaction trans = PropertyUtilities.startTransaction(tm);            
            bool bDimensionsFixed = false;

            try
            {
               RailingStyle railingStyle = (RailingStyle)PropertyUtilities.getObject(objId, tm);
               bDimensionsFixed = railingStyle.PostDimensionsFixed;
               PropertyUtilities.commit(trans);
            }
            catch 
            {
               // A failed style read is aborted and leaves bDimensionsFixed false, so the answer
               // then falls through to the component test below.
               PropertyUtilities.abort(trans);
            }
            finally
            {
               PropertyUtilities.dispose(trans);
            }

            // With fixed post dimensions the property has no value, so null is returned instead of
            // true or false.
            if (bDimensionsFixed)
            {
               return null;
            }

            RailingComponents reComps = (RailingComponents)railing.RailComponents;
            // The FixedPost component bit decides the answer.
            if ((int)(reComps & RailingComponents.FixedPost) == 0)
            {
               return false;
            }
            else
            {
               return true;
            }
         }
         
         // Any input that is not a Railing, including null, yields null.
         return null;
      }
   }
}
