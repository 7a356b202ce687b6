using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Base of the program's small value windows (AmountDialog, DetailForm, NoteDialog and the others
/// beside them): OK and Cancel at the bottom, and rows of a caption with an editor above them.
/// The callers read the result as 1 for OK and 0 otherwise.
/// </summary>
public class ValueDialogBase : XtraForm
{
    protected SimpleButton btnOk;
    protected SimpleButton btnCancel;
    private int rowCount;

    public ValueDialogBase()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.btnOk = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Location = new Point(176, 128);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(84, 24);
        this.btnOk.TabIndex = 90;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(266, 128);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(84, 24);
        this.btnCancel.TabIndex = 91;
        this.btnCancel.Text = "Cancel";
        // 
        // ValueDialogBase
        // 
        this.AcceptButton = this.btnOk;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(362, 164);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ValueDialogBase";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    /// <summary>Adds a caption and its editor as the next row; the window grows to hold it.</summary>
    protected T AddRow<T>(string caption, T editor) where T : Control
    {
        int top = 12 + this.rowCount * 28;
        LabelControl label = new LabelControl();
        label.Location = new Point(12, top + 3);
        label.Name = "lbl" + editor.Name;
        label.Text = caption;
        editor.Location = new Point(120, top);
        editor.Size = new Size(230, editor is GridControl ? 200 : 20);
        editor.TabIndex = this.rowCount;
        this.Controls.Add(label);
        this.Controls.Add(editor);
        this.rowCount++;
        int bottom = top + editor.Height + 16;
        this.ClientSize = new Size(this.ClientSize.Width, bottom + 40);
        return editor;
    }

    /// <summary>Runs before the window closes with OK; a check that fails keeps it open.</summary>
    protected virtual bool ValidateValues()
    {
        return true;
    }

    private void btnOk_Click(object sender, System.EventArgs e)
    {
        if (!this.ValidateValues())
        {
            this.DialogResult = DialogResult.None;
        }
    }

    /// <summary>The editor's value as a number; an empty or unreadable value is 0.</summary>
    protected static decimal ToDecimal(object value)
    {
        decimal result;
        return value != null && decimal.TryParse(value.ToString(), out result) ? result : 0m;
    }

    /// <summary>Shows the window modally; 1 when the user confirmed it with OK, else 0.</summary>
    public int RunDialog()
    {
        return this.ShowDialog() == DialogResult.OK ? 1 : 0;
    }
}
