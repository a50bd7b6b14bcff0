using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DataExtraction;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
    /// <summary>
    /// Shows the publish-block-template dialog for a new template whose source drawing list starts with the
    /// open drawing, and tells where the template was saved.
    /// </summary>
    public class BlockTemplateDialogMgr
    {
        [CommandMethod("PUBLISHBLOCKTEMPLATE", CommandFlags.Modal)]
        public static void PublishBlockTemplate()
        {
            ShowDialog();
        }

        /// <summary>Returns the saved template's path, or "" when the dialog was cancelled.</summary>
        public static string ShowDialog()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            StringCollection dwgList = new StringCollection();
            string dwgName = doc.Database.Filename;
            dwgList.Add(string.IsNullOrEmpty(dwgName) ? doc.Name : Path.GetFullPath(dwgName));

            using (PublishBlockTemplateDialog dlg = new PublishBlockTemplateDialog(new DxExtractionSettings(), dwgList, "", false))
            {
                if (Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(dlg) != DialogResult.OK)
                    return "";
                doc.Editor.WriteMessage("\n" + dlg.GetBlkFilePath() + "\n");
                return dlg.GetBlkFilePath();
            }
        }

        /// <summary>The folder the template's drawing paths are relative to: the template's own folder, else the
        /// open drawing's, else the current one.</summary>
        public static string GetRootDirectory(string blkFile)
        {
            if (!string.IsNullOrEmpty(blkFile))
                return Path.GetDirectoryName(Path.GetFullPath(blkFile));
            string dwgName = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.Filename;
            if (!string.IsNullOrEmpty(dwgName))
                return Path.GetDirectoryName(Path.GetFullPath(dwgName));
            return Environment.CurrentDirectory;
        }
    }
}
