/*
 * Supplies an interference's Type property by opening the referenced entity in a short read
 * transaction and returning its DisplayName. The label comes from AutoCAD resource string 264, and
 * the same text is also used as the description.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class _GInterferenceTypeDescriptor<TTYPE>
        : _GInterferencePropertyDescriptor<TTYPE>
        where TTYPE : Aec.DatabaseServices.ImpObject
    {
        enum Constants
        {
            IDS_OPM_TYPE = 264
        };

        public _GInterferenceTypeDescriptor()
        {
            Name = "Type";
            LocalizableString ls = new LocalizableString(
                LocalizableString.CommonResourceDll.AutoCAD, (uint)Constants.IDS_OPM_TYPE // 264
            );
            DisplayName = ls.LocalText;
            Description = DisplayName;
            UnitType = BuiltinType.None;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Text);
        }

        protected override object getValue(TTYPE interference)
        {
            // The cast to object keeps the null test a reference comparison, even if TTYPE
            // overloads ==.
            if (null == (object)interference)
            {
                return null;
            }

            string type = null;

            TransactionManager tm = null;
            Transaction t = null;
            object pEntity = null;

            try
            {
                ObjectId entityId = getEntityId(interference);

                tm = PropertyUtilities.getTransactionManager(entityId);
                t = PropertyUtilities.startTransaction(tm);
                pEntity = tm.GetObject(entityId, OpenMode.ForRead);

                // An entity that is not an AEC entity leaves type null. Unlike the description
                // descriptor, this one returns an empty DisplayName unchanged.
                if (pEntity is Aec.DatabaseServices.Entity)
                {
                    Aec.DatabaseServices.Entity entity = (Aec.DatabaseServices.Entity)pEntity;
                    type = entity.DisplayName;
                }
                // Commit runs only after the read succeeds. The dispose in finally runs on every
                // path, including after an abort.
                PropertyUtilities.commit(t);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                // Only AutoCAD runtime exceptions are caught here. The method then returns null,
                // or the name already read if commit failed. Other exceptions reach the caller
                // after the dispose.
                PropertyUtilities.abort(t);
            }
            finally
            {
                PropertyUtilities.dispose(t);
            }
            return type;
        }
    }
}
