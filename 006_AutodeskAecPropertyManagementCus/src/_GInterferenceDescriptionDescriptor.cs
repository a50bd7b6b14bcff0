/*
 * Supplies an interference's ObjectDescription property. It opens the entity the interference
 * refers to in its own read transaction and returns that entity's description, or the Unnamed
 * string when the description is empty.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class _GInterferenceDescriptionDescriptor<TTYPE>
        : _GInterferencePropertyDescriptor<TTYPE>
        where TTYPE : Aec.DatabaseServices.ImpObject
    {
        public _GInterferenceDescriptionDescriptor()
        {
            Name = "ObjectDescription";
            DisplayName = StringResourceManager.GetString("Object.Description");
            UnitType = BuiltinType.None;
            // EditorType is stored as the enum member's name, here "Text", instead of the enum
            // value.
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Text);
        }

        protected override object getValue(TTYPE interference)
        {
            // The cast to object makes this a plain reference check, whatever equality operators
            // TTYPE defines.
            if (null == (object)interference)
            {
                return null;
            }

            string description = null;

            TransactionManager tm = null;
            Transaction t = null;
            object pEntity = null;

            try
            {
                ObjectId entityId = getEntityId(interference);

                tm = PropertyUtilities.getTransactionManager(entityId);
                t = PropertyUtilities.startTransaction(tm);
                pEntity = tm.GetObject(entityId, OpenMode.ForRead);

                if (pEntity is Aec.DatabaseServices.Entity)
                {
                    Aec.DatabaseServices.Entity entity = (Aec.DatabaseServices.Entity)pEntity;
                    description = entity.Description;
                    // An entity that is not an AEC entity leaves description null, and null is
                    // returned. Only an empty description is replaced by Unnamed.
                    if (description.Length == 0)
                    {
                        description = StringResourceManager.Unnamed;
                    }
                }
                PropertyUtilities.commit(t);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                // Only AutoCAD runtime exceptions are caught here. The method then returns null,
                // or the description already read if commit failed. Other exceptions still
                // propagate after the dispose in finally.
                PropertyUtilities.abort(t);
            }
            finally
            {
                PropertyUtilities.dispose(t);
            }
            return description;
        }
    }
}
