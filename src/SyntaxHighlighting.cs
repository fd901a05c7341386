using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MortEdit
{
    /// <summary>
    /// Colours text by moving the selection over each regex match. Passes run as black reset,
    /// keywords, strings, numbers, comments, and each later pass overwrites earlier colours: in "//
    /// if 1" all of it ends up comment-coloured.
    /// </summary>
    class SyntaxHighlighting
    {
        //creating globals for the method from here
        bool regexUpdated;
        Regex keywordsRegexp;
        Regex quotesRegexp;
        Regex numbersRegexp;
        Regex commentsRegexp;
        Regex stringsRegexp;
        //creating globals for the method to here

        //Public Methods from here

        /// <summary>
        /// Highlights current line of code
        /// </summary>
        /// <param name="richTextBoxExtended">RichtTextBoxExtended object to highlight</param>
        public void HightlightCurrentLine(RichTextBoxExtended richTextBoxExtended)
        {
            /*--NOTA:El call al RegexUpdate s'ha de fer també abans de realitzar el HightlightCurrentLine
             * i en els altres mètodes que es criden si als RichTextBoxExtended no se li han assigne un
             * keyword ni comments chars serà necessari recalcular
             */
            if (!this.regexUpdated)
            {
                // Regexes are built only while regexUpdated is false; later changes to the lists
                // take effect only through a direct RegexUpdate call.
                RegexUpdate(richTextBoxExtended);
            }

            // Both the text and its start index come from the line holding SelectionStart, so
            // match offsets in line map onto the box.
            string line = RichTextBoxExtendedHelper
              .CurrentLineText(richTextBoxExtended);
            int lineStart = RichTextBoxExtendedHelper
              .CurrentLineStartIndex(richTextBoxExtended);
            ProcessLine(richTextBoxExtended,
              line, lineStart);
        }

        /// <summary>
        /// Highlights selected lines of code
        /// </summary>
        /// <param name="richTextBoxExtended">RichtTextBoxExtended object to highlight</param>
        /// <param name="SelectionStart">Start position of the selection</param>
        /// <param name="SelectionLength">Length of the selection</param>
        public void HighlightSelection(RichTextBoxExtended richTextBoxExtended, int SelectionStart, int SelectionLength)
        {
            if (!this.regexUpdated)
            {
                RegexUpdate(richTextBoxExtended);
            }

            // The range is processed as given, not widened to whole lines, so a comment marker
            // left of SelectionStart is not seen.
            ProcessSelection(richTextBoxExtended, SelectionStart, SelectionLength);
        }

        /// <summary>
        /// Highlights all the text in source code.
        /// </summary>
        /// <param name="richTextBoxExtended">
        /// RichtTextBoxExtended object to highlight
        /// </param>
        public void HightlightAllLines(RichTextBoxExtended richTextBoxExtended)
        {
            /*--NOTA:El call al RegexUpdate s'ha de fer també abans de realitzar el HightlightCurrentLine
             * i en els altres mètodes que es criden si als RichTextBoxExtended no se li han assigne un
             * keyword ni comments chars serà necessari recalcular
             */
            if (!this.regexUpdated)
            {
                RegexUpdate(richTextBoxExtended);
            }
            ProcessAllLines(richTextBoxExtended);
        }

        /// <summary>
        /// Updates the regexes used for syntax highlighting.
        /// </summary>
        /// <param name="richTextBoxExtended">
        /// RichtTextBoxExtended object to highlight
        /// </param>
        public void RegexUpdate(RichTextBoxExtended richTextBoxExtended)
        {
            string keywords = string.Empty;
            string commentsChars = string.Empty;
            // For ["if", "else"] this builds \bif\b|\belse\b. An empty list leaves an empty
            // pattern, which yields only zero-length matches and colours no text.
            for (int i = 0; i < richTextBoxExtended.KeywordsList.Count; i++)
            {
                string keyword = richTextBoxExtended.KeywordsList[i];
                if (i == richTextBoxExtended.KeywordsList.Count - 1)
                {
                    keywords += @"\b" + keyword + @"\b";
                }
                else
                {
                    keywords += @"\b" + keyword + @"\b|";
                }
            }

            // For ["//", "#"] this builds //.*$|#.*$; with Multiline, $ ends each match at the end
            // of its line.
            for (int i = 0; i < richTextBoxExtended.commentsCharList.Count; i++)
            {
                string commentsChar = richTextBoxExtended.commentsCharList[i];
                if (i == richTextBoxExtended.commentsCharList.Count - 1)
                {
                    commentsChars += commentsChar + ".*$";
                }
                else
                {
                    commentsChars += commentsChar + ".*$|";
                }
            }

            keywordsRegexp = new Regex(keywords,
            RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

            // An empty comments list gives an empty pattern; callers skip this regex when the list
            // is empty.
            commentsRegexp = new Regex(commentsChars,
            RegexOptions.Multiline | RegexOptions.Compiled);

            // Greedy and bound to one line: on x = "a" + "b" one match runs from the first quote
            // to the last, so strings are coloured with stringsRegexp, one string a match.
            quotesRegexp = new Regex("\".*\"", RegexOptions.Multiline | RegexOptions.Compiled);

            // Whole numbers only: the 2 in x2 is part of a name.
            numbersRegexp = new Regex(@"\b[0-9]+\b", RegexOptions.Multiline | RegexOptions.Compiled);

            stringsRegexp = new Regex(@"""[^""\\\r\n]*(?:\\.[^""\\\r\n]*)*""", RegexOptions.Multiline | RegexOptions.Compiled);
            // Set last: if a Regex constructor throws on a malformed entry, the flag stays false
            // and the next highlight rebuilds every regex.
            this.regexUpdated = true;
        }

        //Public Methods to here

        //Private methods
        /// <summary>
        /// Applies syntax highlights to the given line
        /// </summary>
        /// <param name="richTextBoxExtended">RichtTextBoxExtended object to process</param>
        /// <param name="line">Line to highlight</param>
        /// <param name="lineStart">Start position of the current line</param>
        /// <param name="regexp">Regex used fot the highlight</param>
        /// <param name="color">Color used for the highlight</param>
        private void ProcessRegex(RichTextBoxExtended richTextBoxExtended, string line, int lineStart, Regex regexp, Color color)
        {
            //para poder mostrar el richTextExtended que no contiene ningun registro
            if (regexp == null) return;
            // Match indexes are relative to line; adding lineStart turns them into box positions.
            // Each match moves the selection, so callers save and restore the caret.
            for (Match m = regexp.Match(line); m.Success; m = m.NextMatch())
            {
                richTextBoxExtended.SelectionStart = lineStart + m.Index;
                richTextBoxExtended.SelectionLength = m.Length;
                richTextBoxExtended.SelectionColor = color;
            }
        }

        /// <summary>
        /// Applies syntax highlights to the given line
        /// </summary>
        /// <param name="richTextBoxExtended">RichtTextBoxExtended object to process</param>
        /// <param name="line">Line to highlight</param>
        /// <param name="lineStart">Start position of the current line</param>
        private void ProcessLine(RichTextBoxExtended richTextBoxExtended, string line, int lineStart)
        {
            int selectStart = richTextBoxExtended.SelectionStart;
            richTextBoxExtended.SelectionStart = lineStart;
            richTextBoxExtended.SelectionLength = line.Length;
            // Resetting to black first clears colours left at these positions by earlier text.
            richTextBoxExtended.SelectionColor = Color.Black;
            //canvi de color
            ProcessRegex(richTextBoxExtended, line, lineStart, keywordsRegexp, richTextBoxExtended.keywordsColor);
            ProcessRegex(richTextBoxExtended, line, lineStart, stringsRegexp, richTextBoxExtended.stringsColor);
            ProcessRegex(richTextBoxExtended, line, lineStart, numbersRegexp, richTextBoxExtended.numbersColor);

            //Control de la existència de comentaris
            if (richTextBoxExtended.CommentsChars.Count > 0)
            {
                ProcessRegex(richTextBoxExtended,
                line, lineStart, commentsRegexp,
                richTextBoxExtended.commentsColor);
            }

            // The caret goes back with an empty selection; setting the colour then makes newly
            // typed text black.
            richTextBoxExtended.SelectionStart = selectStart;
            richTextBoxExtended.SelectionLength = 0;
            richTextBoxExtended.SelectionColor = Color.Black;
        }

        private void ProcessSelection(RichTextBoxExtended richTextBoxExtended, int selectionStart, int selectionLength)
        {
            // Afterwards the caret sits at the start of the given range and the selection is
            // dropped.
            richTextBoxExtended.SelectionStart = selectionStart;
            richTextBoxExtended.SelectionLength = selectionLength;

            string line = richTextBoxExtended.SelectedText;
            richTextBoxExtended.SelectionColor = Color.Black;
            //canvi de color
            ProcessRegex(richTextBoxExtended, line, selectionStart, keywordsRegexp, richTextBoxExtended.keywordsColor);
            ProcessRegex(richTextBoxExtended, line, selectionStart, stringsRegexp, richTextBoxExtended.stringsColor);
            ProcessRegex(richTextBoxExtended, line, selectionStart, numbersRegexp, richTextBoxExtended.numbersColor);

            //Control de la existència de comentaris
            if (richTextBoxExtended.commentsCharList.Count > 0)
            {
                ProcessRegex(richTextBoxExtended,
                    line, selectionStart, commentsRegexp,
                    richTextBoxExtended.commentsColor);
            }

            richTextBoxExtended.SelectionStart = selectionStart;
            richTextBoxExtended.SelectionLength = 0;
            richTextBoxExtended.SelectionColor = Color.Black;
        }

        /// <summary>
        /// Skips the regexUpdated check; if called before RegexUpdate every regex is null, so only
        /// the black reset is applied.
        /// </summary>
        public void ProcessAllLines(RichTextBoxExtended richTextBoxExtended)
        {
            int selectStart = richTextBoxExtended.SelectionStart;
            richTextBoxExtended.SelectionStart = 0;
            richTextBoxExtended.SelectionLength = richTextBoxExtended.Text.Length;

            richTextBoxExtended.SelectionColor = Color.Black;
            //canvi de color
            ProcessRegex(richTextBoxExtended, richTextBoxExtended.Text, 0, keywordsRegexp, richTextBoxExtended.keywordsColor);
            ProcessRegex(richTextBoxExtended, richTextBoxExtended.Text, 0, stringsRegexp, richTextBoxExtended.stringsColor);
            ProcessRegex(richTextBoxExtended, richTextBoxExtended.Text, 0, numbersRegexp, richTextBoxExtended.numbersColor);

            //Control de la existència de comentaris
            if (richTextBoxExtended.commentsCharList.Count > 0)
            {
                ProcessRegex(richTextBoxExtended,
                    richTextBoxExtended.Text, 0, commentsRegexp,
                    richTextBoxExtended.commentsColor);
            }

            richTextBoxExtended.SelectionStart = selectStart;
            richTextBoxExtended.SelectionLength = 0;
            richTextBoxExtended.SelectionColor = Color.Black;
        }
        //Private methods to here
    }
}
