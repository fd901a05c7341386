using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MortEdit
{
    /// <summary>
    /// Static helpers that turn a character index of a RichTextBox into 1-based line and column
    /// numbers.
    /// </summary>
    class RichTextBoxExtendedHelper
    {
        [DllImport("user32.dll", EntryPoint = "GetCaretPos")]
        public static extern int GetCaretPos(ref Point lpPoint);

        /// <summary>
        /// Calculates the correction for text in first line.
        /// </summary>
        /// <param name="richTextBox">
        /// RichTextBox to check for correction.
        /// </param>
        /// <param name="index">
        /// Start index of text to correct.
        /// </param>
        private static int GetCorrection(RichTextBox richTextBox, int index)
        {
            // Compares the Win32 caret position with the point of index; returns 1 when they
            // differ, else 0, and callers subtract it.
            Point caretPt = Point.Empty;
            GetCaretPos(ref caretPt);
            Point selectedPt = richTextBox.GetPositionFromCharIndex(index);
            if (caretPt != selectedPt)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Calculates current line number in RichTextBox
        /// </summary>
        /// <param name="richTextBox">
        /// RichTextBox to check for current line.
        /// </param>
        /// <param name="index">
        /// Index of the cursor in the Text in RichTextBox.
        /// </param>
        public static int CurrentLine(RichTextBox richTextBox, int index)
        {
            // This will solve the  first line problem.
            // Returns line.
            int correction =
            GetCorrection(richTextBox, index);
            // Get line
            // The 0-based line of index plus 1, minus the correction: an index on the third line
            // gives 3, or 2 with a correction of 1.
            return richTextBox.GetLineFromCharIndex(index)
            - correction + 1;
        }

        public static int CurrentColumn(RichTextBox richTextBox,
        int index)
        {
            // This will solve the  first line problem.
            // Returns Column.
            int correction = GetCorrection(richTextBox, index);

            Point columnPoint = richTextBox.GetPositionFromCharIndex
            (index - correction);
            // Check for first index.
            if (columnPoint.X == 1)
            {
                return 1;
            }
            else
            {
                // Keeping Y and setting X to 0 points at the left edge of the same line, so the
                // lookup gives that line's first index; with no correction, index 14 and line
                // start 10 give column 5.
                columnPoint.X = 0;
            }
            int lineStart = richTextBox.GetCharIndexFromPosition(columnPoint);
            // Get Column
            return index - lineStart + 1;
        }

        public static int CurrentLineStartIndex(RichTextBox richTextBox)
        {
            // Returns the first char index of the current line, counted between line breaks, so a
            // wrapped line starts where its text does.
            return richTextBox.Text.Substring(0, richTextBox.SelectionStart).LastIndexOf('\n') + 1;
        }


        public static string CurrentLineText(RichTextBox richTextbox)
        {
            int index = richTextbox.SelectionStart;
            // Lines holds the text between line breaks; GetLineFromCharIndex counts wrapped rows.
            int lineIndex = richTextbox.Text.Substring(0, index).Split('\n').Length - 1;
            // SelectionStart can map to a line past the last entry of Lines; that case yields an
            // empty string.
            if (lineIndex < richTextbox.Lines.Length)
            {
                return richTextbox.Lines[lineIndex];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike CurrentLineText, an index past the end of Lines falls back to the last line; the
        /// result is empty only when there are no lines.
        /// </summary>
        public static string LastLineText(RichTextBox richTextbox)
        {
            int index = richTextbox.SelectionStart;
            int lineIndex = richTextbox.Text.Substring(0, index).Split('\n').Length - 1;
            string text;
            if (richTextbox.Lines.Length == 0)
            {
                text = string.Empty;
            }
            else if (richTextbox.Lines.Length <= lineIndex)
            {
                text = richTextbox.Lines[richTextbox.Lines.Length - 1];
            }
            else
            {
                text = richTextbox.Lines[lineIndex];
            }
            return text;
        }

    }
}
