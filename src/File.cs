/*
 * Loads and saves the text of form1's rich text box through open and save dialogs, and launches
 * the saved file with the program the system associates with it. The methods share the path in
 * actualFileName: Save falls back to SaveAs while it is empty, and RunOnPC starts whatever it
 * names. isModified is cleared after each successful load or write. form1 must be assigned before
 * use, since the methods read the text box and set the window title through it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace MortEdit
{
    public class File
    {
        public bool isModified = false;
        public bool isSaved = false;
        /// <summary>
        /// Suffix of the name SaveAs suggests, raised only after a successful Save As, so a
        /// cancelled or failed save suggests the same number again: "bez nazwy 0.mscr", then "bez
        /// nazwy 1.mscr".
        /// </summary>
        public int fileCounter = 0;

        public string actualFileName = "";

        StreamWriter sWriter;
        StreamReader sReader;

        SaveFileDialog sfDialog = new SaveFileDialog();
        OpenFileDialog ofDialog = new OpenFileDialog();
        DialogResult dlgResult;

        public Form1 form1;

        public void New(object sender, EventArgs e)
        {
            form1.CheckModified(sender, e);

            // An empty name sends the next Save through SaveAs.
            actualFileName = "";

            form1.richTextBox.Clear();
            isModified = false;
        }

        public void Open(object sender, EventArgs e)
        {
            form1.CheckModified(sender, e); 

            dlgResult = ofDialog.ShowDialog();
            // Cancelling leaves the shown text and the current name as they were.
            if (dlgResult == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                sReader = new StreamReader(ofDialog.FileName);
                form1.richTextBox.Text = sReader.ReadToEnd();
                sReader.Close();
                // Taken only once read: a file that cannot be read keeps the name of the text shown.
                actualFileName = ofDialog.FileName;
                form1.Text = "MortEdit - " + actualFileName;
                isModified = false;
                isSaved = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Save(object sender, EventArgs e)
        {
            if (actualFileName == "")
            {
                SaveAs(sender, e);
                return;
            }

            try
            {
                // The using block disposes the writer even if Write throws, and the existing file
                // is overwritten.
                using (sWriter = new StreamWriter(actualFileName))
                {
                    sWriter.Write(form1.richTextBox.Text);
                }
                form1.Text = "MortEdit - " + actualFileName;
                isModified = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.Message, "Błąd! ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveAs(object sender, EventArgs e)
        {
            sfDialog.FileName = "bez nazwy " + fileCounter + ".mscr";
            dlgResult = sfDialog.ShowDialog();
            if (dlgResult == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                // The name is taken before writing, so after a failed write a later Save retries
                // the same path.
                actualFileName = sfDialog.FileName;
                using (sWriter = new StreamWriter(actualFileName))
                {
                    sWriter.Write(form1.richTextBox.Text);
                }
                form1.Text = "MortEdit - " + actualFileName;

                fileCounter++;
                isModified = false;
                isSaved = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.Message, "Błąd! ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void RunOnPC(object sender, EventArgs e)
        {
            // If the save dialog is cancelled the name stays empty, Process.Start then throws, and
            // the catch shows the message.
            if (isModified == true || isSaved == false)
            {
                Save(sender, e);
            }

            try
            {
                Process.Start(actualFileName);
            }
            catch (Exception)
            {
                MessageBox.Show("Musisz zapisać plik!", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
