/*
 * Reads the SETBYLAYERMODE system variable into m_mode and lets the user change it, first through
 * the Settings keyword while objects are being selected and then through two Yes/No questions. It
 * writes the mode back and, in one transaction, sets the selected objects to ByLayer, counting
 * each changed object. m_mode is the state that SetBylayer, settingsKeywordInput, askYesNo,
 * setEntity and ModeNames share. SetBylayer must run first, since it is what loads m_mode from the
 * system variable.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// The "-SetByLayer" command: sets the colour, linetype and lineweight of the selected objects to
    /// ByLayer, as the system variable SETBYLAYERMODE selects (1 colour, 2 linetype, 4 lineweight;
    /// 32 also changes ByBlock values, 64 also changes the objects inside selected block references).
    /// The Settings keyword toggles the property bits; Yes/No answers set bits 32 and 64.
    /// </summary>
    public class SetByLayerCommand
    {
        /// <summary>
        /// Bits of SETBYLAYERMODE that can be combined: 7 (1+2+4) sets all three properties, and 39
        /// (7+32) also replaces ByBlock values.
        /// </summary>
        private const int ModeColor = 1, ModeLinetype = 2, ModeLineweight = 4, ModeByBlock = 32, ModeBlocks = 64;

        private bool m_bDialogVersion;
        private Editor m_ed;
        private Database m_db;
        /// <summary>
        /// Working copy of SETBYLAYERMODE, written back to the system variable by SetBylayer and by
        /// the Settings handler.
        /// </summary>
        private int m_mode;

        public SetByLayerCommand(bool bDialogVersion)
        {
            m_bDialogVersion = bDialogVersion;
            m_ed = Application.DocumentManager.MdiActiveDocument.Editor;
            m_db = Application.DocumentManager.MdiActiveDocument.Database;
        }

        public bool SetBylayer()
        {
            // The system variable is unboxed as short, as the cast requires, and then widened to
            // int for the bit tests.
            m_mode = (short)Application.GetSystemVariable("SETBYLAYERMODE");
            m_ed.WriteMessage("\n" + string.Format(LocalResources.GetString("IDS_SETBYLAYER_CURRENT"), ModeNames()));

            PromptSelectionOptions pso = new PromptSelectionOptions();
            pso.MessageForAdding = "\n" + LocalResources.GetString("IDS_SETBYLAYER_PROMPT");
            // The first argument is the localised keyword list; "Settings" is the global name that
            // the handler's prompt is reached through.
            pso.SetKeywords(LocalResources.GetString("IDS_SETBYLAYER_KEYWORDS_LOCAL"), "Settings");
            pso.RejectObjectsOnLockedLayers = true;
            // The handler runs inside the selection prompt, so any toggles it makes reach m_mode
            // before the Yes/No questions read it for their defaults.
            pso.KeywordInput += settingsKeywordInput;

            PromptSelectionResult psr = m_ed.GetSelection(pso);
            if (psr.Status != PromptStatus.OK)
                return false;

            // ByBlock values are only changed when the user agrees; the answer is kept in SETBYLAYERMODE.
            PromptStatus ps = askYesNo("IDS_SETBYLAYER_BYBLOCK", ModeByBlock);
            // Only Cancel stops the command; any other status leaves the bit as it was and goes on
            // to the next question.
            if (ps == PromptStatus.Cancel)
                return false;
            ps = askYesNo("IDS_SETBYLAYER_BLOCKS", ModeBlocks);
            if (ps == PromptStatus.Cancel)
                return false;
            // The answers are saved before any object changes, so they persist as the new defaults
            // for the next run.
            Application.SetSystemVariable("SETBYLAYERMODE", (short)m_mode);

            int nChanged = 0;
            using (Transaction tr = m_db.TransactionManager.StartTransaction())
            {
                // Shared by the whole selection, so a block definition inserted by several
                // selected references is processed only once.
                HashSet<ObjectId> visitedBlocks = new HashSet<ObjectId>();
                foreach (ObjectId id in psr.Value.GetObjectIds())
                    nChanged += setEntity(tr, id, visitedBlocks);
                tr.Commit();
            }
            m_ed.WriteMessage("\n" + string.Format(LocalResources.GetString("IDS_SETBYLAYER_RESULT"), nChanged) + "\n");
            return true;
        }

        // Sets one entity (and, with bit 64, the entities of the block it inserts) to ByLayer; returns
        // how many objects changed.
        private int setEntity(Transaction tr, ObjectId id, HashSet<ObjectId> visitedBlocks)
        {
            int nChanged = 0;
            // The last argument opens entities on locked layers; the selection already rejected
            // locked ones, but entities inside block definitions can still be on locked layers.
            Entity ent = tr.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
            if (ent == null)
                return 0;
            // Without bit 32, ByBlock values are left alone, so mode 1 skips a ByBlock colour
            // while mode 33 sets it to ByLayer.
            bool byBlock = (m_mode & ModeByBlock) != 0;
            bool changed = false;
            if ((m_mode & ModeColor) != 0 && !ent.Color.IsByLayer && (byBlock || !ent.Color.IsByBlock))
            {
                // Colour index 256 is the ByLayer colour.
                ent.Color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
                changed = true;
            }
            // Linetype names are compared ignoring case, so "BYLAYER" and "bylayer" both count as
            // ByLayer already.
            if ((m_mode & ModeLinetype) != 0 && string.Compare(ent.Linetype, "ByLayer", true) != 0
                && (byBlock || string.Compare(ent.Linetype, "ByBlock", true) != 0))
            {
                ent.Linetype = "ByLayer";
                changed = true;
            }
            if ((m_mode & ModeLineweight) != 0 && ent.LineWeight != LineWeight.ByLayer
                && (byBlock || ent.LineWeight != LineWeight.ByBlock))
            {
                ent.LineWeight = LineWeight.ByLayer;
                changed = true;
            }
            // An entity counts once, however many of its properties changed.
            if (changed)
                nChanged++;

            // Each block definition is changed once, however often it is inserted.
            BlockReference blkRef = ent as BlockReference;
            // HashSet.Add returns false for a definition seen before, which also stops the
            // recursion from entering a nested block definition a second time.
            if (blkRef != null && (m_mode & ModeBlocks) != 0 && visitedBlocks.Add(blkRef.BlockTableRecord))
            {
                BlockTableRecord btr = tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                // External reference and overlay definitions are skipped, so their contents keep
                // their own properties.
                if (btr != null && !btr.IsFromExternalReference && !btr.IsFromOverlayReference)
                    foreach (ObjectId inner in btr)
                        nChanged += setEntity(tr, inner, visitedBlocks);
            }
            // The count includes the objects changed inside block definitions, not only the
            // selected ones.
            return nChanged;
        }

        private PromptStatus askYesNo(string messageId, int bit)
        {
            // "Yes No" are the global keyword names, which are the values compared against in the
            // StringResult check below.
            PromptKeywordOptions pko = new PromptKeywordOptions("\n" + LocalResources.GetString(messageId), "Yes No");
            // The default mirrors the current bit, so pressing Enter keeps the stored setting.
            pko.Keywords.Default = (m_mode & bit) != 0 ? "Yes" : "No";
            PromptResult pr = m_ed.GetKeywords(pko);
            if (pr.Status == PromptStatus.OK)
            {
                if (pr.StringResult == "Yes")
                    m_mode |= bit;
                else
                    m_mode &= ~bit;
            }
            // The caller only checks this status for Cancel.
            return pr.Status;
        }

        // The Settings keyword: toggles the properties to set until eXit (or Enter).
        private void settingsKeywordInput(object sender, SelectionTextInputEventArgs e)
        {
            // Repeats until eXit, Enter (eXit is the default) or any non-OK status such as Escape.
            while (true)
            {
                PromptKeywordOptions pko = new PromptKeywordOptions("\n" + LocalResources.GetString("IDS_SETBYLAYER_SETTINGS"), "Color LType LWeight eXit");
                pko.Keywords.Default = "eXit";
                PromptResult pr = m_ed.GetKeywords(pko);
                if (pr.Status != PromptStatus.OK || pr.StringResult == "eXit")
                    break;
                // XOR toggles one bit: with mode 7, choosing Color gives 6, and choosing it again
                // gives 7.
                if (pr.StringResult == "Color")
                    m_mode ^= ModeColor;
                else if (pr.StringResult == "LType")
                    m_mode ^= ModeLinetype;
                else if (pr.StringResult == "LWeight")
                    m_mode ^= ModeLineweight;
                m_ed.WriteMessage(string.Format(LocalResources.GetString("IDS_SETBYLAYER_CURRENT"), ModeNames()));
            }
            // Saved here at once, so toggled settings persist even if the selection is cancelled
            // afterwards.
            Application.SetSystemVariable("SETBYLAYERMODE", (short)m_mode);
        }

        /// <summary>
        /// Lists only the three property bits; bits 32 and 64 are not shown, and with none of the
        /// three set the result is empty.
        /// </summary>
        private string ModeNames()
        {
            List<string> names = new List<string>();
            if ((m_mode & ModeColor) != 0) names.Add(LocalResources.GetString("IDS_SETBYLAYER_COLOR"));
            if ((m_mode & ModeLinetype) != 0) names.Add(LocalResources.GetString("IDS_SETBYLAYER_LINETYPE"));
            if ((m_mode & ModeLineweight) != 0) names.Add(LocalResources.GetString("IDS_SETBYLAYER_LINEWEIGHT"));
            return string.Join(" ", names.ToArray());
        }
    }
}
