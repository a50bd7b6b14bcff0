using Autodesk.AutoCAD.Ribbon;
using AcWin = Autodesk.Windows;

namespace Autodesk.Aec.UI.Ribbon.Data
{
    /// <summary>
    /// Ribbon state shared by the contextual tabs: the count shown on a split button's command button.
    /// </summary>
    public class CommonProperties
    {
        /// <summary>
        /// Shows the count on the command button of the active tab's split button, through the
        /// count string named by strResId ({0} = count); -1 (the selected objects differ) shows the
        /// "varies" string. Nothing happens when the tab has no such button.
        /// </summary>
        public static void UpdateCount(string splitBtnId, string cmdBtnId, string strResId, int count)
        {
            RibbonPaletteSet paletteSet = RibbonServices.RibbonPaletteSet;
            if (paletteSet == null || paletteSet.RibbonControl == null)
                return;
            AcWin.RibbonTab tab = paletteSet.RibbonControl.ActiveTab;
            if (tab == null)
                return;
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn == null)
                return;
            foreach (AcWin.RibbonItem item in splitBtn.Items)
            {
                if (item.Id == cmdBtnId)
                {
                    string countText = count == -1 ? StringResourceManager.GetString("strVaries") : count.ToString();
                    item.Text = string.Format(StringResourceManager.GetString(strResId), countText);
                }
            }
        }
    }
}
