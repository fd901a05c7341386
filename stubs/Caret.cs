// Stand-in: the managed half of the user32 GetCaretPos stand-in (user32.c). Mono draws the caret
// of a text box at the point of its SelectionStart; this reports that point for the text box that
// has the caret, in its client coordinates, as Win32 does.
using System.Drawing;
using System.Windows.Forms;

public static class Caret
{
    public static int GetCaretPos(ref Point point)
    {
        // The focused text box has the caret; while a closed dialog hands the focus back, the
        // caret belongs to the text box that is its form's active control.
        TextBoxBase box = null;
        foreach (Form form in Application.OpenForms)
            box = box ?? FocusedTextBox(form);
        foreach (Form form in Application.OpenForms)
            box = box ?? form.ActiveControl as TextBoxBase;
        if (box == null)
            return 0;
        point = box.GetPositionFromCharIndex(box.SelectionStart);
        return 1;
    }

    static TextBoxBase FocusedTextBox(Control parent)
    {
        foreach (Control control in parent.Controls)
        {
            TextBoxBase box = control as TextBoxBase;
            if (box != null && box.Focused)
                return box;
            box = FocusedTextBox(control);
            if (box != null)
                return box;
        }
        return null;
    }
}
