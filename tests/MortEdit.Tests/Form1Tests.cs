/*
 * Exercises the main editor window end to end: each test gets a fresh window from Ui.Start and its
 * own temporary folder, and Dispose removes both. Commands go through Ui.Click by menu caption, so
 * renaming a caption breaks these tests. The answer for any dialog a command opens must be queued
 * with Ui.Answer before the click. The dialog is modal, so Ui's timer answers it while the click
 * is still running. Many tests finish by comparing Ui.Dialogs, the titles of all dialogs shown in
 * order, so an unexpected question is caught even when it was closed unanswered.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace MortEdit.Tests
{
    /// <summary>
    /// One test a job of the main window, driven through its menu and its dialogs.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds this class once per test, so each test starts a new window, and Ui.Start
        /// empties the answer queue and the dialog list.
        /// </summary>
        Form1 form = Ui.Start();
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete removes every script and output file the test wrote.
            Directory.Delete(folder, true);
        }

        string Script(string name, string text)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The answer is queued first because the Open dialog is modal: the click returns only
        /// after Ui's timer has typed the path and accepted it.
        /// </summary>
        void Open(string path)
        {
            Ui.Answer(Ui.FileName(path));
            Ui.Click(form, "Plik", "Otwórz...");
        }

        /// <summary>
        /// Takes the first occurrence, e.g. ColorOf("x") in "if x = 1 # While" selects index 3;
        /// selecting also moves the caret and so the status bar.
        /// </summary>
        Color ColorOf(string word)
        {
            form.richTextBox.Select(form.richTextBox.Text.IndexOf(word), word.Length);
            return form.richTextBox.SelectionColor;
        }

        string StatusText
        {
            get { return form.Controls.OfType<StatusStrip>().Single().Items[0].Text; }
        }

        [Fact]
        public void StartShowsTitleMenuAndStatusBar()
        {
            Assert.Equal("MortEdit", form.Text);
            Assert.Equal(new[] { "Plik", "Edycja", "Pomoc" },
                form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("Linia: 1  Kolumna: 1", StatusText);
        }

        [Fact]
        public void TypingHighlightsKeywordsAndComments()
        {
            // Lower-case "if" is expected blue though the word list holds "If". While after the #
            // takes the comment's red, not the keyword blue.
            Ui.Type(form, "if x = 1 # While");
            Assert.Equal(Color.Blue, ColorOf("if"));
            Assert.Equal(Color.Black, ColorOf("x"));
            Assert.Equal(Color.Red, ColorOf("# While"));
        }

        [Fact]
        public void NewClearsTheTextAfterTheQuestion()
        {
            Ui.Type(form, "Message \"a\"");
            // Only one answer is queued: the second Nowy must ask nothing, so clearing the text
            // has to leave it counted as unmodified.
            Ui.Answer(Ui.Press("No"));
            Ui.Click(form, "Plik", "Nowy");
            Ui.Click(form, "Plik", "Nowy");
            Assert.Equal("", form.richTextBox.Text);
            Assert.Equal(new[] { "MortEdit" }, Ui.Dialogs);
        }

        [Fact]
        public void OpenLoadsTheChosenFile()
        {
            Open(Script("a.mscr", "Message \"a\""));
            Assert.Equal("Message \"a\"", form.richTextBox.Text);
            Assert.Equal(Color.Green, ColorOf("\"a\""));
            // No question is expected here, so loading a file must not count as a change.
            Ui.Click(form, "Plik", "Nowy");
            Assert.Equal(new[] { "Open" }, Ui.Dialogs);

            // A file that cannot be read is not the one a later Save writes.
            string a = Script("a.mscr", "Exit");
            Open(a);
            string locked = Script("locked.mscr", "Sleep 1");
            // FileShare.None stops the file being read while the stream lives, so this Open fails
            // with an Error dialog, answered OK.
            using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Ui.Answer(Ui.FileName(locked), Ui.Press("OK"));
                Ui.Click(form, "Plik", "Otwórz...");
            }
            // Save asks for no name and writes the last file opened successfully, a.mscr, so
            // locked.mscr keeps its text.
            Ui.Click(form, "Plik", "Zapisz");
            Assert.Equal("Sleep 1", System.IO.File.ReadAllText(locked));
            Assert.Equal(new[] { "Open", "Open", "Open", "Error" }, Ui.Dialogs);
        }

        [Fact]
        public void SaveWritesTheOpenedFile()
        {
            string path = Script("a.mscr", "If x\n");
            Open(path);
            form.richTextBox.Select(form.richTextBox.TextLength, 0);
            Ui.Type(form, "EndIf");
            Ui.Click(form, "Plik", "Zapisz");
            Assert.Equal("If x\nEndIf", System.IO.File.ReadAllText(path));

            // A file that cannot be written gives a message instead of ending the program.
            Ui.Type(form, "\n");
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Ui.Answer(Ui.Press("OK"));
                Ui.Click(form, "Plik", "Zapisz");
            }
            // This error title has a trailing space, unlike "Błąd!" when running without a file;
            // both are compared exactly.
            Assert.Equal(new[] { "Open", "Błąd! " }, Ui.Dialogs);
        }

        [Fact]
        public void SaveAsWritesTheChosenFile()
        {
            string path = Path.Combine(folder, "b.mscr");
            Ui.Type(form, "Sleep 12");
            Ui.Answer(Ui.FileName(path));
            Ui.Click(form, "Plik", "Zapisz jako...");
            Assert.Equal("Sleep 12", System.IO.File.ReadAllText(path));
            // After Save As the text counts as saved, so New asks nothing.
            Ui.Click(form, "Plik", "Nowy");
            Assert.Equal(new[] { "Save As" }, Ui.Dialogs);
        }

        [Fact]
        public void UnsavedChangesAreOfferedForSaving()
        {
            string path = Script("a.mscr", "Exit");
            Open(path);
            // The caret is at the start after Open, so typing "# " turns "Exit" into "# Exit".
            Ui.Type(form, "# ");
            Ui.Answer(Ui.Press("Yes"));
            Ui.Click(form, "Plik", "Nowy");
            Assert.Equal("# Exit", System.IO.File.ReadAllText(path));

            Ui.Type(form, "Exit");
            Ui.Answer(Ui.Press("No"));
            // Closing raises FormClosing, whose handler asks the question; answering No still lets
            // the window close and be disposed.
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Equal("# Exit", System.IO.File.ReadAllText(path));
            Assert.Equal(new[] { "Open", "MortEdit", "MortEdit" }, Ui.Dialogs);
        }

        [Fact]
        public void EditCommandsWorkOnTheText()
        {
            Ui.Type(form, "If x");
            form.richTextBox.Select(0, 3);
            Ui.Click(form, "Edycja", "Wytnij");
            Assert.Equal("x", form.richTextBox.Text);
            Ui.Click(form, "Edycja", "Cofnij");
            Assert.Equal("If x", form.richTextBox.Text);
            Ui.Click(form, "Edycja", "Ponów");
            Assert.Equal("x", form.richTextBox.Text);
            // Mono's RichTextBox pastes a line break after the text.
            Ui.Click(form, "Edycja", "Wklej");
            Assert.Equal("If x", form.richTextBox.Text.TrimEnd('\n'));
            // After the paste the text is "If x\n", so index 3 is the x.
            form.richTextBox.Select(3, 1);
            Ui.Click(form, "Edycja", "Kopiuj");
            Assert.Equal("x", Clipboard.GetText());
        }

        [Fact]
        public void AboutNamesTheProgram()
        {
            Ui.Answer(Ui.Press("OK"));
            Ui.Click(form, "Pomoc", "O programie");
            Assert.Equal(new[] { "O programie" }, Ui.Dialogs);
        }

        [Fact]
        public void StatusBarShowsTheCaretLineAndColumn()
        {
            Ui.Type(form, "If x = 1\nMessage \"a\"\nEndIf");
            form.richTextBox.Select(0, 0);
            Assert.Equal("Linia: 1  Kolumna: 1", StatusText);
            form.richTextBox.Select(form.richTextBox.Text.IndexOf(" \"a"), 0);
            Assert.Equal("Linia: 2  Kolumna: 8", StatusText);
            form.richTextBox.Select(form.richTextBox.Text.IndexOf("EndIf"), 0);
            Assert.Equal("Linia: 3  Kolumna: 1", StatusText);
        }

        [DllImport("libc")]
        static extern int dup(int fd);

        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        static extern int open(string path, int flags, int mode);

        [Fact]
        public void RunOnPCSavesAndStartsTheScript()
        {
            // This first line makes the saved file runnable on its own once chmod marks it
            // executable.
            string path = Script("run.mscr", "#!/usr/bin/env mortscript\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            Open(path);
            form.richTextBox.Select(form.richTextBox.TextLength, 0);
            Ui.Type(form, "Message \"a\"");
            // The started program writes to this process's standard output: send it to a file.
            string output = Path.Combine(folder, "output.txt");
            // Descriptor 1 is saved in a copy and replaced by the output file while the click
            // starts the program, which inherits the replaced descriptor as its standard output.
            // The copy restores it right after.
            int stdout = dup(1);
            dup2(open(output, 0x241, 420), 1);
            Ui.Click(form, "Plik", "Uruchom na PC");
            dup2(stdout, 1);
            // The expected output holds the line typed after Open, so the script must be saved
            // before it starts.
            string expected = "MortScript stand-in: " + path + "\n#!/usr/bin/env mortscript\nMessage \"a\"";
            // The program runs on its own, so the output file is polled until it matches or 10
            // seconds pass.
            Ui.WaitFor(() => System.IO.File.ReadAllText(output) == expected);
            Assert.Equal(new[] { "Open" }, Ui.Dialogs);
        }

        [Fact]
        public void RunOnPCWithoutAFileAsksForOne()
        {
            Ui.Type(form, "Message \"a\"");
            // Cancel leaves Save As without a file, and the run then shows an error dialog,
            // answered OK.
            Ui.Answer(Ui.Press("Cancel"), Ui.Press("OK"));
            Ui.Click(form, "Plik", "Uruchom na PC");
            Assert.Equal(new[] { "Save As", "Błąd!" }, Ui.Dialogs);
        }

        [Fact]
        public void StringsAndWholeNumbersAreColouredAndTitleNamesTheFile()
        {
            Ui.Type(form, "Message \"a\" & \"b\"\nSleep 12\nmy_var2 = 1");
            Assert.Equal(Color.Black, ColorOf(" & "));
            Assert.Equal(Color.Green, ColorOf("\"b\""));
            // 12 is coloured as a number, but the 2 in my_var2 belongs to a name and stays black.
            Assert.Equal(Color.DarkRed, ColorOf("12"));
            Assert.Equal(Color.Black, ColorOf("my_var2"));

            string a = Path.Combine(folder, "a.mscr");
            Ui.Answer(Ui.FileName(a));
            Ui.Click(form, "Plik", "Zapisz jako...");
            // Both Save As and Open put the file's path in the title after the program name.
            Assert.Equal("MortEdit - " + a, form.Text);
            string b = Script("b.mscr", "Exit");
            Open(b);
            Assert.Equal("MortEdit - " + b, form.Text);
        }
    }
}
