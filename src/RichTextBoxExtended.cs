/*
 * A RichTextBox that holds syntax-highlighting settings (keyword list, comment markers and four
 * colours), reports the caret's line and column through RichTextBoxExtendedHelper, and hands
 * whole-text recolouring to its own SyntaxHighlighting instance. SyntaxHighlighting reads the
 * public fields directly, so each property and its backing field are one value. Caret moves with
 * no selection are reported through CursorPositionChanged rather than SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MortEdit
{
    public class RichTextBoxExtended : RichTextBox
    {
        /// <summary>
        /// The highlighter builds its regexes from KeywordsList and CommentsChars on first use and
        /// keeps them, so later edits to either list do not change the colouring until its
        /// RegexUpdate runs again.
        /// </summary>
        SyntaxHighlighting SyntaxHighlighter = new SyntaxHighlighting();
        /// <summary>
        /// Each keyword becomes a \b-bounded, case-insensitive alternative: "if" also colours "IF"
        /// but not the "if" inside "elif".
        /// </summary>
        List<String> keywordsList = new List<String>();

        /// <summary>
        /// Entries go into the comments regex unescaped with ".*$" appended, so "//" colours from
        /// the marker to the end of that line. With an empty list, the highlighter skips the
        /// comment pass.
        /// </summary>
        public List<String> commentsCharList = new List<String>();

        public Color keywordsColor = Color.Blue;
        public Color commentsColor = Color.Red;
        public Color stringsColor = Color.Green;
        public Color numbersColor = Color.DarkRed;

        //funcions i variables per mostrar la posició del cursor de text.
        public event EventHandler CursorPositionChanged;

        [Description("Gets or Sets the keywords used for syntax highlightning"),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Windows.Forms.Design.StringCollectionEditor, System.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public List<String> KeywordsList
        {
            get
            {
                return keywordsList;
            }
            set
            {
                keywordsList = value;
            }
        }

        //variables publiques per a comentaris
        [Description("Gets or Sets the comments chars for syntax highlighting."),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Windows.Forms.Design.StringCollectionEditor, System.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public List<String> CommentsChars
        {
            get
            {
                return commentsCharList;
            }
            set
            {
                commentsCharList = value;
            }
        }

        [Description("Gets or Sets the color for keywords highlighting."),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Drawing.Design.ColorEditor, System.Drawing.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public Color KeywordsColor
        {
            get
            {
                return keywordsColor;
            }
            set
            {
                keywordsColor = value;
            }
        }

        [Description("Gets or Sets the color for comments highlighting."),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Drawing.Design.ColorEditor, System.Drawing.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public Color CommentsColor
        {
            get
            {
                return commentsColor;
            }
            set
            {
                commentsColor = value;
            }
        }

        [Description("Gets or Sets the color for strings highlighting."),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Drawing.Design.ColorEditor, System.Drawing.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public Color StringsColor
        {
            get
            {
                return stringsColor;
            }
            set
            {
                stringsColor = value;
            }
        }

        [Description("Gets or Sets the color for numbers highlighting."),
        Category("Extended"), Browsable(true),
        EditorAttribute(
           "System.Drawing.Design.ColorEditor, System.Drawing.Design",
           "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public Color NumbersColor
        {
            get
            {
                return numbersColor;
            }
            set
            {
                numbersColor = value;
            }
        }

        protected virtual void OnCursorPositionChanged(EventArgs e)
        {
            // The handler runs only when at least one subscriber is attached.
            if (CursorPositionChanged != null) CursorPositionChanged(this, e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            // With no selection, listeners get CursorPositionChanged and the base SelectionChanged
            // is not raised. Highlighting moves the selection to each match, so both events also
            // fire during a highlight pass.
            if (this.SelectionLength == 0)
                OnCursorPositionChanged(e);
            else
                base.OnSelectionChanged(e);
        }

        public int CurrentColumn
        {
            get
            {
                // 1-based column; the helper subtracts the line's first index from the caret index
                // and adds 1.
                return RichTextBoxExtendedHelper
                .CurrentColumn(this,
                this.SelectionStart);
            }

        }

        public int CurrentLine
        {
            get
            {
                // 1-based line counted by display rows, so a wrapped paragraph counts as several
                // lines.
                return RichTextBoxExtendedHelper
                .CurrentLine(this,
                this.SelectionStart);
            }
        }

        public int CurrentPosition
        {
            get
            {
                // 0-based character index of the caret.
                return this.SelectionStart;
            }
        }



        public void UpdateSyntaxHightlight()
        {
            // Resets all text to black and then applies keyword, string, number and comment
            // colours in that order, each pass overwriting the one before. Afterwards the caret
            // returns to its old start with no selection.
            SyntaxHighlighter.HightlightAllLines(this);
        }
    }
}
