// Stand-in for the host's table of built-in task dialogs: not the real host. Each id names one dialog of the
// host's dialog source; TaskDialog.CreateFromFile builds it from the entry here.
namespace Autodesk.AutoCAD.Internal
{
    /// <summary>
    /// Maps the task-dialog ids to their content. Find returns an object array of title,
    /// instruction, a flat string array of alternating button id and text, and the default button
    /// id, or null for an unknown id. Ids 21 and 22 share one dialog. Each button id above 1000
    /// equals the matching _…Buton constant, such as 2401 for deleting a duplicate row.
    /// </summary>
    public static class AcadTaskDialogs
    {
        public const int RecoverAllWarning = 1;

        // ---- block authoring: lookup table and block properties table dialogs ----
        public const int AcAuthEnvironLookupParameterNotDefined = 20;
        public const int AcAuthEnvironNoErrorsFound = 21;
        public const int AcAuthEnvironBTableNoErrorsFound = 22;
        public const int AcAuthEnvironBTableAuditCellNotMatchConstant = 23;
        public const int AcAuthEnvironBTableAuditDunplicateRow = 24;
        public const int AcAuthEnvironBTableAuditDunplicateRow_DeleteRowButon = 2401;
        public const int AcAuthEnvironBTableAuditReferenceNotFound = 25;
        public const int AcAuthEnvironBTableAuditEmptyCell = 26;
        public const int AcAuthEnvironBTableAuditDefinitionNotMatch = 27;
        public const int AcAuthEnvironBTableAuditDefinitionNotMatch_AddRowButon = 2701;
        public const int AcAuthEnvironBTableAuditNotInValueSet = 28;
        public const int AcAuthEnvironBTableAuditNotInValueSet_UpdateValueButon = 2801;
        public const int AcAuthEnvironBTableAuditNotInValueSetAndReadOnly = 29;
        public const int AcAuthEnvironBTableAuditCellEvalError = 30;
        public const int AcAuthEnvironBTableErrorClosing = 31;
        public const int AcAuthEnvironBTableErrorClosing_SaveTheBTableButon = 3101;
        public const int AcAuthEnvironBTableInvalidCharacter = 32;
        public const int AcAuthEnvironBTableOutofValueSet = 33;
        public const int AcAuthEnvironBTablePasteError = 34;
        public const int AcAuthEnvironBTablePasteError_ContinuePasteButon = 3401;

        public static string Source() => "host task dialogs";

        public static string ScaleListResetScaleList => "ScaleListResetScaleList";

        /// <summary>Title, instruction, buttons (id, text), default button of a dialog id; null if unknown.</summary>
        internal static object[] Find(int id)
        {
            switch (id)
            {
                case RecoverAllWarning:
                    return new object[] { "Recover All", "The drawing and all of its references will be recovered and saved over the originals.",
                        new[] { "1001", "Continue", "1002", "Cancel" }, 1001 };
                case AcAuthEnvironLookupParameterNotDefined:
                    return new object[] { "Lookup Table", "No lookup property is defined. Add a lookup property before closing the table.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironNoErrorsFound:
                case AcAuthEnvironBTableNoErrorsFound:
                    return new object[] { "Audit", "No errors found.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableAuditCellNotMatchConstant:
                    return new object[] { "Block Properties Table", "A value does not match the constant of its property.", new[] { "1", "OK" }, 1 };
                // In this dialog and the others with two buttons, the default is the second button
                // (2). A caller that takes the default therefore avoids the row or table change.
                case AcAuthEnvironBTableAuditDunplicateRow:
                    return new object[] { "Block Properties Table", "Two rows hold the same values.", new[] { "2401", "Delete the row", "2", "Keep it" }, 2 };
                case AcAuthEnvironBTableAuditReferenceNotFound:
                    return new object[] { "Block Properties Table", "A column refers to a property that is not found.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableAuditEmptyCell:
                    return new object[] { "Block Properties Table", "A cell is empty.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableAuditDefinitionNotMatch:
                    return new object[] { "Block Properties Table", "The block's current values match no row.", new[] { "2701", "Add a row", "2", "Cancel" }, 2 };
                case AcAuthEnvironBTableAuditNotInValueSet:
                    return new object[] { "Block Properties Table", "A value is not in its property's value set.", new[] { "2801", "Update to the closest legal value", "2", "Cancel" }, 2 };
                case AcAuthEnvironBTableAuditNotInValueSetAndReadOnly:
                    return new object[] { "Block Properties Table", "A read-only value is not in its property's value set.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableAuditCellEvalError:
                    return new object[] { "Block Properties Table", "A value cannot be evaluated.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableErrorClosing:
                    return new object[] { "Block Properties Table", "The table has errors.", new[] { "3101", "Save the table with its errors", "2", "Go back and fix them" }, 2 };
                case AcAuthEnvironBTableInvalidCharacter:
                    return new object[] { "Block Properties Table", "The value holds a character that is not valid for this property.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTableOutofValueSet:
                    return new object[] { "Block Properties Table", "The value is not in the property's value set; the closest legal value is used.", new[] { "1", "OK" }, 1 };
                case AcAuthEnvironBTablePasteError:
                    return new object[] { "Block Properties Table", "Some pasted values are not valid for their properties.", new[] { "3401", "Continue pasting", "2", "Cancel" }, 2 };
            }
            return null;
        }
    }
}
