/*
 * Switches the title block and border of one drawing sheet to a named definition. It looks in the
 * sheet's own drawing first and, when another drawing file name is given, copies a missing
 * definition from that file. SetTitleBlock and SetBorder follow the same path. If the current item
 * already has the requested name, they only refresh its prompted text. Otherwise they find or copy
 * the definition, delete the current item and add the new one, then may delete the previous
 * definition if nothing references it any more. The copy helpers open the other drawing through
 * OpenOtherDrawingDoc and release it after their lookup, whether or not the definition was found.
 */
using Inventor;
using System;
using System.Collections.Generic;
using Autodesk.iLogic.Runtime.Resources;
using System.Globalization;
using System.IO;

namespace Autodesk.iLogic.Runtime
{
    internal class TitleBlockAndBorder
    {
        private Sheet m_sheet;
        private DrawingDocument m_doc;
        private InventorServerObject m_app;
        /// <summary>
        /// File name of the second drawing to search for definitions; null or empty means only the
        /// sheet's own drawing is searched.
        /// </summary>
        private string m_otherDrawingName;
        /// <summary>
        /// When false, a definition left unreferenced after a replacement is deleted from the
        /// drawing.
        /// </summary>
        private bool m_keepExtraResources;

        /// <summary>
        /// Constructs a TitleBlockAndBorder object.
        /// </summary>
        /// <param name="sheet">The sheet for TitleBlock and Border properties</param>
        /// <param name="doc">provides access to title block and border definition objects</param>
        /// <param name="app">access to Documents to look in another drawing for resources</param>
        /// <param name="otherDrawingName">look in this drawing when not found in doc</param>
        /// <param name="keepExtraResources">don't delete unused definition objects</param>
        /// <remarks>To avoid leaving extra resources in the drawing file, when
        /// <paramref name="keepExtraResources"/> is not set and
        /// <paramref name="otherDrawingName"/> is given, unreferenced definitions will
        /// be deleted.
        /// </remarks>
        internal TitleBlockAndBorder(Sheet sheet, DrawingDocument doc,
            InventorServerObject app,
            string otherDrawingName, bool keepExtraResources)
        {
            m_sheet = sheet;
            m_doc = doc;
            m_app = app;
            m_otherDrawingName = otherDrawingName;
            // Resources are always kept when no other drawing name is given, so definitions can be
            // deleted only when some may have been copied in from another file.
            m_keepExtraResources =
                keepExtraResources || string.IsNullOrEmpty(otherDrawingName);
        }

        internal string GetTitleBlockName()
        {
            // A sheet without a title block yields an empty string rather than null.
            if (m_sheet.TitleBlock != null)
                return m_sheet.TitleBlock.Name;
            else
                return String.Empty;
        }

        internal void SetTitleBlock(string name, params string[] promptedEntries)
        {
            TitleBlockDefinition prevDef = null;
            if (m_sheet.TitleBlock != null)
            {
                // The name test is the ordinal, case-sensitive string equality. On a match the
                // block is not replaced, and a call with no prompted entries changes nothing.
                if (m_sheet.TitleBlock.Name == name)
                {
                    if (promptedEntries.Length > 0)
                        TitleBlockUpdatePromptedEntries(
                            m_sheet.TitleBlock, promptedEntries);
                    return;
                }
                // The old definition is captured before the block is deleted, so it can be tested
                // for deletion after the new block is in place.
                prevDef = m_sheet.TitleBlock.Definition;
            }

            var titleBlockDef = FindTitleBlockDef(m_doc, name);
            // A definition already in this drawing takes precedence. The other file is consulted
            // only on a local miss, and a miss there throws inside CopyTitleBlockFrom rather than
            // returning null.
            if (titleBlockDef == null && !string.IsNullOrEmpty(m_otherDrawingName))
                titleBlockDef = CopyTitleBlockFrom(m_otherDrawingName, name);
            if (titleBlockDef == null)
                throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture, ExceptionMsgs.TitleBlockNotFound, name));

            // use existing location, or a default
            TitleBlockLocationEnum location =
                (TitleBlockLocationEnum)29444;
            // The location of the block being replaced is kept. Only a sheet with no title block
            // gets the fixed default above.
            if (m_sheet.TitleBlock != null)
            {
                location = m_sheet.TitleBlock.Location;
                // delete the existing title block
                m_sheet.TitleBlock.Delete();
            }
            m_sheet.AddTitleBlock(titleBlockDef, location,
                promptedEntries);

            // IsReferenced is read after the new block is added, so a definition still used by
            // another sheet is left in place.
            if (!m_keepExtraResources && prevDef != null && !prevDef.IsReferenced)
                prevDef.Delete();
        }

        private static TitleBlockDefinition FindTitleBlockDef
            (DrawingDocument doc, string name)
        {
            // Linear scan in which the first exact name match wins; null means not found.
            foreach (TitleBlockDefinition titleBlockDef in doc.TitleBlockDefinitions)
            {
                if (titleBlockDef.Name == name)
                    return titleBlockDef;
            }
            return null;
        }

        private TitleBlockDefinition CopyTitleBlockFrom
            (string otherDrawingName, string titleBlockName)
        {
            // The other drawing's name is resolved relative to this document. An unresolvable or
            // missing file throws an ArgumentException naming the resource kind and the given
            // name.
            var fileName = FileUtil.AbsoluteFileNameRelativeToDoc(otherDrawingName,
                m_doc as Document, m_app, true);
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.DrawingResourceFileNotFound,
                    "TitleBlock", otherDrawingName));

            var doc = OpenOtherDrawingDoc(fileName, "TitleBlock");
            var titleBlockDef = FindTitleBlockDef(doc, titleBlockName);
            if (titleBlockDef == null)
            {
                // The opened drawing is released before throwing, so a failed lookup does not
                // leave it held.
                doc.ReleaseReference();
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.TitleBlockNotFoundInFile, otherDrawingName, titleBlockName));
            }
            // The returned copy, which belongs to this drawing, is what the caller adds to the
            // sheet. The source drawing is released once the copy exists.
            var copy = titleBlockDef.CopyTo(m_doc as _DrawingDocument, true);
            doc.ReleaseReference();
            return copy;
        }

        private static void TitleBlockUpdatePromptedEntries(
            TitleBlock titleBlock, params string[] promptedEntries)
        {
            // Entries are matched to prompted text boxes by position. For example, with three
            // boxes and two entries, the first two boxes get entries 0 and 1 and the third is
            // untouched. Entries beyond the number of boxes are ignored.
            var promptedEntryTextBoxes = new PromptedEntryTextBoxes(
                titleBlock.Definition.Sketch.TextBoxes);
            int i = 0;
            foreach (var textBox in promptedEntryTextBoxes.PromptedEntryTextBoxList())
            {
                if (i >= promptedEntries.Length)
                    break;
                var textOb = textBox.TextBox;
                // Text is written only when it differs from the current result.
                if (titleBlock.GetResultText(textOb) != promptedEntries[i])
                    titleBlock.SetPromptResultText(textOb, promptedEntries[i]);
                i++;
            }
        }

        internal string GetBorderName()
        {
            if (m_sheet.Border != null)
                return m_sheet.Border.Name;
            else
                return String.Empty;
        }

        internal void SetBorder(string name, params string[] promptedEntries)
        {
            BorderDefinition prevDef = null;
            if (m_sheet.Border != null)
            {
                if (m_sheet.Border.Name == name)
                {
                    if (promptedEntries.Length > 0)
                        BorderUpdatePromptedEntries(
                            m_sheet.Border, promptedEntries);
                    return;
                }
                // As with title blocks, the old definition is kept so it can be tested for
                // deletion after the new border is added.
                prevDef = m_sheet.Border.Definition;
            }

            var borderDef = FindBorderDef(m_doc, name);
            if (borderDef == null && !string.IsNullOrEmpty(m_otherDrawingName))
                borderDef = CopyBorderFrom(m_otherDrawingName, name);
            if (borderDef == null)
                throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture, ExceptionMsgs.BorderNotFound, name));

            // delete the existing border
            if (m_sheet.Border != null)
                m_sheet.Border.Delete();

            // A default border is added with every optional argument omitted, so any prompted
            // entries are not applied to it.
            if (borderDef.IsDefault)
            {
                m_sheet.AddDefaultBorder(Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                m_sheet.AddBorder(borderDef, promptedEntries);
            }

            // Unlike the title block path, a default border definition is never deleted, even when
            // unreferenced.
            if (!m_keepExtraResources && prevDef != null
                && !prevDef.IsReferenced && !prevDef.IsDefault)
                prevDef.Delete();
        }

        private static BorderDefinition FindBorderDef(DrawingDocument doc, string name)
        {
            foreach (BorderDefinition borderDef in doc.BorderDefinitions)
            {
                if (borderDef.Name == name)
                    return borderDef;
            }
            return null;
        }

        /// <summary>
        /// Same resolve, open, find and copy sequence as CopyTitleBlockFrom, with border-specific
        /// messages.
        /// </summary>
        private BorderDefinition CopyBorderFrom(string otherDrawingName, string borderName)
        {
            var fileName = FileUtil.AbsoluteFileNameRelativeToDoc(otherDrawingName,
                m_doc as Document, m_app, true);
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.DrawingResourceFileNotFound,
                    "Border", otherDrawingName));

            var doc = OpenOtherDrawingDoc(fileName, "Border");
            var borderDef = FindBorderDef(doc, borderName);
            if (borderDef == null)
            {
                doc.ReleaseReference();
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.BorderNotFoundInFile, otherDrawingName, borderName));
            }
            var copy = borderDef.CopyTo(m_doc as _DrawingDocument, true);
            doc.ReleaseReference();
            return copy;
        }

        private static void BorderUpdatePromptedEntries(
            Border border, params string[] promptedEntries)
        {
            var promptedEntryTextBoxes = new PromptedEntryTextBoxes(
                border.Definition.Sketch.TextBoxes);
            int i = 0;
            foreach (var textBox in promptedEntryTextBoxes.PromptedEntryTextBoxList())
            {
                if (i >= promptedEntries.Length)
                    break;
                var textOb = textBox.TextBox;
                if (border.GetResultText(textOb) != promptedEntries[i])
                    border.SetPromptResultText(textOb, promptedEntries[i]);
                i++;
            }
        }

        private DrawingDocument OpenOtherDrawingDoc(string fileName, string callerName)
        {
            // open the other drawing file, but note, visible=false
            Document doc = null;
            // Set to -1 when Open throws; that exception is swallowed and replaced by the
            // ArgumentException below, which names the caller and the file.
            int overallStatus = 0;
            try
            {
                doc = m_app.Documents.Open(fileName, false);
            }
            catch
            {
                overallStatus = -1;
            }
            if (overallStatus != 0 || doc == null
                || doc.DocumentType != DocumentTypeEnum.kDrawingDocumentObject)
            {
                // Only a document that opened but is not a drawing is released here. A failed Open
                // has nothing to release.
                if (overallStatus == 0 && doc != null)
                    doc.ReleaseReference();
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.DrawingResourceFileCannotBeOpened,
                    callerName, fileName));
            }
            // The caller owns the returned document and must call ReleaseReference on it.
            return doc as DrawingDocument;
        }
    }
}
