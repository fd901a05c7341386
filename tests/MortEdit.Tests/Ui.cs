using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MortEdit.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: its menu, the keyboard and the modal dialogs it opens.
    /// </summary>
    static class Ui
    {
        static Queue<Action<Form>> answers = new Queue<Action<Form>>();

        /// <summary>The titles of the modal dialogs shown since Start, in order.</summary>
        public static List<string> Dialogs = new List<string>();

        /// <summary>
        /// Shows a new Form1 and waits until it is the active window with a focused text box.
        /// While it lives, each modal dialog gets the next answer given to Answer; one that gets
        /// none is closed, so a test fails instead of waiting.
        /// </summary>
        public static Form1 Start()
        {
            answers.Clear();
            Dialogs.Clear();
            Form1 form = new Form1();
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (answered != null && answered.Visible)
                    return;
                answered = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (answered == null)
                    return;
                Dialogs.Add(answered.Text);
                // A file dialog is shown again by the same form: answer it again once hidden.
                answered.VisibleChanged += (dialog, args) => answered = null;
                if (answers.Count > 0)
                    answers.Dequeue()(answered);
                else
                    answered.Close();
            };
            form.Disposed += (sender, e) => timer.Dispose();
            timer.Start();
            form.Show();
            form.Activate();
            WaitFor(() => Form.ActiveForm == form && form.richTextBox.Focused);
            return form;
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The expected state was not reached.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Types text at the caret, as the keyboard does.</summary>
        public static void Type(Form1 form, string text)
        {
            form.richTextBox.SelectedText = text;
            Application.DoEvents();
        }

        public static void Click(Form1 form, string menu, string item)
        {
            ToolStripMenuItem top = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == menu);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Answers the modal dialogs that the next commands open, one answer a dialog.</summary>
        public static void Answer(params Action<Form>[] dialogAnswers)
        {
            foreach (Action<Form> answer in dialogAnswers)
                answers.Enqueue(answer);
        }

        public static Action<Form> Press(string button)
        {
            return dialog => Controls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>Types a path into a file dialog's name box and accepts it.</summary>
        public static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in Controls(control))
                    yield return child;
            }
        }
    }
}
