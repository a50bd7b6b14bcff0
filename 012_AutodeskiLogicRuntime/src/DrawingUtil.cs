/*
 * Small drawing helpers: the usable range box of a sheet, a test for model views, the range box of
 * a view, and an index of text boxes carrying numbered prompted entries, sorted by that number.
 */
using System;
using System.Collections.Generic;
using Inventor;

namespace Autodesk.iLogic.Runtime
{
    internal static class DrawingUtil
    {
        // Use the border range if there is a border. Otherwise take the
        // width and height of the sheet. The sheet is anchored at the
        // bottom left.
        public static GBox2d SheetRangeBox(Sheet sheet)
        {
            if (sheet.Border != null)
                return new GBox2d(sheet.Border.RangeBox);
            GPoint2d pt0 = new GPoint2d(0.0, 0.0);
            GPoint2d pt2 = new GPoint2d(sheet.Width, sheet.Height);
            return new GBox2d(pt0, pt2);
        }

        /// <summary>
        /// Returns true for three listed view type values and for one more value compared as an
        /// integer. Every other type counts as not a model view.
        /// </summary>
        public static bool IsModelView(DrawingView view)
        {
            switch (view.ViewType)
            {
                case (DrawingViewTypeEnum)10501:
                case (DrawingViewTypeEnum)10504:
                case (DrawingViewTypeEnum)10503:
                    return true;
                default:
                    return (int)view.ViewType == 10499;
            }
        }

        /// <summary>
        /// Built from the view's center, width and height, all in database units.
        /// </summary>
        public static GBox2d ViewRangeBox(DrawingView view)
        {
            return new GBox2d(view.Center, view.Width, view.Height);
        }
    }

    /// <summary>
    /// Indexes text boxes whose formatted text holds a prompt tag with a numeric ReadOnlyUniqueID.
    /// Only the first prompt tag in each box is considered. Example: the text "&lt;Prompt
    /// ReadOnlyUniqueID='12'&gt;Size&lt;/Prompt&gt;" is indexed under 12.
    /// </summary>
    internal class PromptedEntryTextBoxes
    {
        private List<PromptedEntryTextBox> m_indexedBoxes = new List<PromptedEntryTextBox>();

        internal PromptedEntryTextBoxes(TextBoxes textBoxes)
        {
            foreach (TextBox textBox in textBoxes)
            {
                string text = textBox.FormattedText;
                // two checks here because the closing tag may not exist when the
                // text of prompt is first added, only after it is entered.
                int startPromptDef = text.IndexOf("<Prompt ReadOnlyUniqueID='", StringComparison.Ordinal);
                if (startPromptDef < 0)
                    continue;
                // The search starts after the tag start, so any match lies beyond it. The test
                // therefore only rejects a missing closing tag.
                if (text.IndexOf("</Prompt>", startPromptDef + 10, StringComparison.Ordinal) <= startPromptDef)
                    continue;
                // The first quote after the tag start is the one ending ReadOnlyUniqueID=', so the
                // ID lies between it and the next quote. An empty ID is skipped.
                int startUniqueID = text.IndexOf("'", startPromptDef + 1);
                int endUniqueID = text.IndexOf("'", startUniqueID + 1);
                if (endUniqueID <= startUniqueID + 1)
                    continue;
                string uniqueID = text.Substring(startUniqueID + 1, endUniqueID - startUniqueID - 1).Trim();
                if (!Char.IsNumber(uniqueID[0]))
                    continue; // the textbox can have an iProperty text prompt, skip.

                // Convert.ToInt32 throws when a value that starts with a digit is not a whole int,
                // such as 12a or a number too large for an int.
                int intUniqueID = Convert.ToInt32(uniqueID);
                m_indexedBoxes.Add(new PromptedEntryTextBox(intUniqueID, textBox));
            }

            // Sorted in ascending ID order, so PromptedEntryTextBoxList yields the boxes in that
            // order.
            if (m_indexedBoxes.Count > 1)
                m_indexedBoxes.Sort(PromptedEntryTextBox.CompareByUniqueId);
        }

        internal IEnumerable<PromptedEntryTextBox> PromptedEntryTextBoxList()
        {
            return m_indexedBoxes;
        }
    }
    internal class PromptedEntryTextBox
    {
        internal readonly int UniqueId;
        internal readonly TextBox TextBox;
        internal PromptedEntryTextBox(int uniqueId, TextBox textBox)
        {
            UniqueId = uniqueId;
            TextBox = textBox;
        }

        /// <summary>
        /// Nulls sort before any box, and two nulls compare equal.
        /// </summary>
        internal static int CompareByUniqueId(PromptedEntryTextBox box_a, PromptedEntryTextBox box_b)
        {
            if (box_a == null)
                return box_b == null ? 0 : -1;
            else if (box_b == null)
                return 1;

            return box_a.UniqueId.CompareTo(box_b.UniqueId);
        }
    }
}
