using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The allocation window of a payment line: the caller hands the partner code, the account, the
/// tax code, the amount and the note, and the lines allocated so far (none on the first call). The
/// window adds the payment as a new line that the user may change or split. Save keeps the lines
/// and returns 1; Clear removes the lines of the account and returns 3, so the caller can take a
/// new amount; closing otherwise returns 0 and leaves the lines as they were.
/// </summary>
public sealed class InvoiceSaver : ValueDialogBase
{
    public const int ResultSaved = 1;
    public const int ResultCleared = 3;

    private const string CodeColumn = "code";
    private const string AccountColumn = "account";
    private const string TaxColumn = "tax_code";
    private const string AmountColumn = "amount";
    private const string NoteColumn = "note";

    private readonly ValueConverter.EditMode editMode;
    private readonly string companyCode;
    private readonly string branchCode;
    private DataTable lines;
    private DataTable workTable;
    private GridView lineView;
    private SimpleButton btnClear;
    private string partnerCode = string.Empty;
    private string accountCode = string.Empty;
    private string taxCode = string.Empty;
    private string note = string.Empty;
    private decimal amount;
    private int result;

    public InvoiceSaver(ValueConverter.EditMode editMode, string companyCode, string branchCode)
        : this(null, string.Empty, editMode, companyCode, branchCode)
    {
    }

    public InvoiceSaver(DataTable lines, string tableName, ValueConverter.EditMode editMode, string companyCode, string branchCode)
    {
        this.editMode = editMode;
        this.companyCode = companyCode ?? string.Empty;
        this.branchCode = branchCode ?? string.Empty;
        this.lines = lines ?? NewLineTable(tableName);
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.btnClear = new SimpleButton();
        this.SuspendLayout();
        this.workTable = this.lines.Copy();
        this.lineView = this.AddGrid(this.companyCode + " " + this.branchCode, this.workTable, false);
        this.lineView.OptionsBehavior.Editable = this.editMode != ValueConverter.EditMode.View;
        this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnClear.Location = new Point(12, this.ClientSize.Height - 36);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new Size(84, 24);
        this.btnClear.Text = "Clear";
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        this.Controls.Add(this.btnClear);
        this.Name = "InvoiceSaver";
        this.ResumeLayout(false);
    }

    private static DataTable NewLineTable(string tableName)
    {
        DataTable table = new DataTable(tableName ?? string.Empty);
        table.Columns.Add(CodeColumn, typeof(string));
        table.Columns.Add(AccountColumn, typeof(string));
        table.Columns.Add(TaxColumn, typeof(string));
        table.Columns.Add(AmountColumn, typeof(decimal));
        table.Columns.Add(NoteColumn, typeof(string));
        return table;
    }

    public void SetCode(string code) { this.partnerCode = code ?? string.Empty; }
    public void SetAccount(string account) { this.accountCode = account ?? string.Empty; }
    public void SetTaxCode(string tax) { this.taxCode = tax ?? string.Empty; }
    public void SetAmount(decimal value) { this.amount = value; }
    public void SetNote(string text) { this.note = text ?? string.Empty; }

    /// <summary>Shows the window with the new line; 1 saved, 3 cleared, 0 closed.</summary>
    public int ShowAndGetResult()
    {
        this.result = 0;
        if (this.workTable.Columns.Contains(AmountColumn))
        {
            DataRow row = this.workTable.NewRow();
            SetIf(row, CodeColumn, this.partnerCode);
            SetIf(row, AccountColumn, this.accountCode);
            SetIf(row, TaxColumn, this.taxCode);
            SetIf(row, AmountColumn, this.amount);
            SetIf(row, NoteColumn, this.note);
            this.workTable.Rows.Add(row);
        }
        if (this.RunDialog() == 1)
        {
            this.lines = this.workTable;
            this.result = ResultSaved;
        }
        return this.result;
    }

    /// <summary>The lines as the window left them.</summary>
    public DataTable GetDetailTable()
    {
        return this.lines;
    }

    private static void SetIf(DataRow row, string column, object value)
    {
        if (row.Table.Columns.Contains(column))
        {
            row[column] = value;
        }
    }

    /// <summary>The lines of this account may not add up to more than the payment.</summary>
    protected override bool ValidateValues()
    {
        if (!this.workTable.Columns.Contains(AmountColumn) || !this.workTable.Columns.Contains(AccountColumn))
        {
            return true;
        }
        decimal total = 0m;
        foreach (DataRow row in this.workTable.Rows)
        {
            if (row.RowState != DataRowState.Deleted && ValueConverter.ToText(row[AccountColumn]).Equals(this.accountCode))
            {
                total += ValueConverter.ToDecimal(row[AmountColumn]);
            }
        }
        if (total > this.amount)
        {
            MessageBox.Show(total.ToString() + " > " + this.amount.ToString(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }
        return true;
    }

    private void btnClear_Click(object sender, System.EventArgs e)
    {
        if (this.workTable.Columns.Contains(AccountColumn))
        {
            for (int i = this.workTable.Rows.Count - 1; i >= 0; i--)
            {
                if (ValueConverter.ToText(this.workTable.Rows[i][AccountColumn]).Equals(this.accountCode))
                {
                    this.workTable.Rows.RemoveAt(i);
                }
            }
        }
        this.lines = this.workTable;
        this.result = ResultCleared;
        this.DialogResult = DialogResult.Abort;
        this.Close();
    }
}
