using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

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
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private readonly List<string> order = new List<string>();
    private DataTable valueTable;
    private GridView valueView;
    private readonly Dictionary<string, DataTable> tableCopies = new Dictionary<string, DataTable>();
    private bool readOnly;
    private bool accepted;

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

    /// <summary>Adds a read-only grid over the table as the next row and returns its view.</summary>
    protected GridView AddGrid(string caption, DataTable table, bool multiSelect)
    {
        GridControl grid = new GridControl();
        GridView view = new GridView();
        grid.MainView = view;
        grid.Name = "grid" + this.rowCount;
        grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
        view.GridControl = grid;
        view.OptionsBehavior.Editable = false;
        view.OptionsSelection.MultiSelect = multiSelect;
        grid.DataSource = table;
        this.AddRow(caption, grid);
        return view;
    }

    /// <summary>The data row shown at a grid row handle, or null.</summary>
    protected static DataRow RowAt(GridView view, int handle)
    {
        DataRowView item = handle < 0 ? null : view.GetRow(handle) as DataRowView;
        return item == null ? null : item.Row;
    }

    /// <summary>The text of a column of a row, empty when the row or column is missing.</summary>
    protected static string TextOf(DataRow row, int column)
    {
        return row == null || column >= row.Table.Columns.Count || row[column] == System.DBNull.Value ? string.Empty : row[column].ToString();
    }

    /// <summary>Keeps a value the caller hands in under its name; the value window lists it.</summary>
    protected void Put(string name, object value)
    {
        if (!this.values.ContainsKey(name))
        {
            this.order.Add(name);
        }
        this.values[name] = value;
    }

    /// <summary>The value kept under the name as the caller handed it (or as the user changed it).</summary>
    protected object StoredValue(string name)
    {
        object value;
        return this.values.TryGetValue(name, out value) ? value : null;
    }

    protected string StoredText(string name)
    {
        object value = this.StoredValue(name);
        return value == null ? string.Empty : value.ToString();
    }

    protected decimal StoredNumber(string name)
    {
        object value = this.StoredValue(name);
        return value is decimal ? (decimal)value : ToDecimal(value);
    }

    protected int StoredInt(string name)
    {
        return (int)this.StoredNumber(name);
    }

    protected bool StoredFlag(string name)
    {
        object value = this.StoredValue(name);
        return value is bool && (bool)value;
    }

    protected System.DateTime StoredDate(string name)
    {
        object value = this.StoredValue(name);
        System.DateTime date;
        if (value is System.DateTime)
        {
            return (System.DateTime)value;
        }
        return value != null && System.DateTime.TryParse(value.ToString(), out date) ? date : System.DateTime.Today;
    }

    protected DataTable StoredTable(string name)
    {
        return this.StoredValue(name) as DataTable;
    }

    /// <summary>Lets the user only look at the values.</summary>
    protected void SetValuesReadOnly(bool value)
    {
        this.readOnly = value;
    }

    /// <summary>True once the user confirmed the value window with OK.</summary>
    protected bool Accepted
    {
        get { return this.accepted; }
    }

    /// <summary>
    /// Shows the window with the kept values (texts, numbers, dates and flags in one list, each
    /// table in its own grid) for the user to check and change. Returns 1 for OK and 0 otherwise.
    /// </summary>
    protected int ShowValues()
    {
        return this.RunDialog();
    }

    protected override void OnLoad(System.EventArgs e)
    {
        if (this.order.Count > 0)
        {
            if (this.valueTable == null)
            {
                this.valueTable = new DataTable("values");
                this.valueTable.Columns.Add("Name", typeof(string));
                this.valueTable.Columns.Add("Value", typeof(string));
                this.valueView = this.AddGrid(string.Empty, this.valueTable, false);
            }
            this.valueView.OptionsBehavior.Editable = !this.readOnly;
            this.valueTable.Rows.Clear();
            foreach (string name in this.order)
            {
                object value = this.values[name];
                DataTable table = value as DataTable;
                if (table == null)
                {
                    this.valueTable.Rows.Add(name, value == null ? string.Empty : value.ToString());
                }
                else if (!this.tableCopies.ContainsKey(name))
                {
                    // A table is shown in its own grid, on a copy that replaces the rows of the
                    // caller's table only when the user confirms with OK.
                    DataTable copy = table.Copy();
                    this.tableCopies[name] = copy;
                    this.AddGrid(name, copy, false).OptionsBehavior.Editable = !this.readOnly;
                }
            }
        }
        base.OnLoad(e);
    }

    /// <summary>Keeps the user's changes when the window closes with OK.</summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        this.accepted = this.DialogResult == DialogResult.OK;
        if (this.accepted && !this.readOnly && this.valueTable != null)
        {
            foreach (DataRow row in this.valueTable.Rows)
            {
                string name = (string)row["Name"];
                string text = row["Value"] == System.DBNull.Value ? string.Empty : (string)row["Value"];
                object old = this.values[name];
                System.DateTime date;
                bool flag;
                if (old is decimal)
                {
                    this.values[name] = ToDecimal(text);
                }
                else if (old is int)
                {
                    this.values[name] = (int)ToDecimal(text);
                }
                else if (old is System.DateTime)
                {
                    this.values[name] = System.DateTime.TryParse(text, out date) ? date : (System.DateTime)old;
                }
                else if (old is bool)
                {
                    this.values[name] = bool.TryParse(text, out flag) ? flag : (bool)old;
                }
                else
                {
                    this.values[name] = text;
                }
            }
        }
        if (this.accepted && !this.readOnly)
        {
            foreach (KeyValuePair<string, DataTable> pair in this.tableCopies)
            {
                DataTable table = (DataTable)this.values[pair.Key];
                table.Rows.Clear();
                foreach (DataRow row in pair.Value.Rows)
                {
                    table.ImportRow(row);
                }
            }
        }
        base.OnFormClosed(e);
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
