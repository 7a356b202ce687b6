/*
 * Declares an empty constructor and a static method taking three button edits, with an empty body.
 */
using System.Windows.Forms;

internal sealed class ButtonEditHelpers
{
    public ButtonEditHelpers()
    {
    }
    public static void BindButtonEdits(DevExpress.XtraEditors.ButtonEdit firstEdit, DevExpress.XtraEditors.ButtonEdit secondEdit, DevExpress.XtraEditors.ButtonEdit thirdEdit)
    {
    }
}
