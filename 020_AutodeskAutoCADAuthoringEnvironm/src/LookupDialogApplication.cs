using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Shows the lookup table dialog for a lookup action; the dialog saves the table when it is
    /// closed with OK.
    /// </summary>
    internal class LookupDialogApplication
    {
        public static void InvokeLookupDialog(ObjectId lookupActionId)
        {
            using (LookupDialog dlg = new LookupDialog(lookupActionId))
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalDialog(dlg);
            }
        }
    }
}
