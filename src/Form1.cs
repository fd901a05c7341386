using System;
using System.Windows.Forms;

namespace MortEdit
{
    /// <summary>
    /// The main window: the highlighting text box, the Plik, Edycja and Pomoc menus and a status
    /// bar with the caret's line and column.
    /// </summary>
    public partial class Form1 : Form
    {
        // Created before InitializeComponent, which wires the Plik menu straight to its methods.
        File file = new File();

        public Form1()
        {
            file.form1 = this;
            InitializeComponent();
            // MortScript's control words and comment mark, set before the first highlight.
            richTextBox.KeywordsList.AddRange(new string[] {
                "If", "ElseIf", "Else", "EndIf", "While", "EndWhile", "Repeat", "EndRepeat",
                "ForEach", "EndForEach", "Switch", "Case", "EndSwitch", "Choice", "EndChoice",
                "Sub", "EndSub", "Call", "Exit" });
            richTextBox.CommentsChars.Add("#");
        }

        /// <summary>
        /// Offers to save unsaved changes; runs before New, Open and when the window is closing.
        /// </summary>
        public void CheckModified(object sender, EventArgs e)
        {
            if (file.isModified)
            {
                DialogResult result = MessageBox.Show("Czy zapisać zmiany w pliku?", "MortEdit",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    file.Save(sender, e);
                }
            }
        }

        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            file.isModified = true;
            richTextBox.UpdateSyntaxHightlight();
        }

        private void richTextBox_CursorPositionChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Linia: " + richTextBox.CurrentLine
                + "  Kolumna: " + richTextBox.CurrentColumn;
        }

        private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cofnijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Undo();
        }

        private void ponowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Redo();
        }

        private void wytnijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Cut();
        }

        private void kopiujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Copy();
        }

        private void wklejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Paste();
        }

        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("MortEdit - edytor skryptów MortScript (.mscr)", "O programie",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
