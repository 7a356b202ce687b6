using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The choice among the free-item rules that AppDataService.BuildRateTable returns (code, unit,
/// quantity, amount and flag per row). A single rule is taken as it is; with several the user
/// picks one in a list. ChooseRule returns 1 once a rule is chosen, and the getters then give its values.
/// </summary>
internal sealed class AllocationSet
{
    private readonly DataTable rules;
    private DataRow chosen;
    private bool asked;
    private int result;

    public AllocationSet(DataTable rules)
    {
        this.rules = rules;
    }

    /// <summary>1 when a rule is chosen (the only one, or the user's pick), else 0.</summary>
    public int ChooseRule()
    {
        if (this.asked)
        {
            return this.result;
        }
        this.asked = true;
        if (this.rules == null || this.rules.Rows.Count == 0)
        {
            this.result = 0;
        }
        else if (this.rules.Rows.Count == 1)
        {
            this.chosen = this.rules.Rows[0];
            this.result = 1;
        }
        else
        {
            using (RulePicker picker = new RulePicker(this.rules))
            {
                this.chosen = picker.Pick();
            }
            this.result = this.chosen == null ? 0 : 1;
        }
        return this.result;
    }

    public int GetCount() { return ChooseRule(); }

    /// <summary>The chosen rule's free item code.</summary>
    public string ChosenCode() { return ValueConverter.ToText(Value(1114882270)); }
    /// <summary>The chosen rule's free quantity.</summary>
    public decimal ChosenRate() { return ValueConverter.ToDecimal(Value(1114882275)); }
    /// <summary>The chosen rule's unit.</summary>
    public string ChosenRemarks() { return ValueConverter.ToText(Value(1114882288)); }
    /// <summary>The chosen rule's flag.</summary>
    public bool ChosenVatFlag() { return ValueConverter.ToBool(Value(1114882231)); }
    /// <summary>The chosen rule's amount.</summary>
    public decimal ChosenLimit() { return ValueConverter.ToDecimal(Value(1114882198)); }

    public string GetCode() { return ChosenCode(); }
    public decimal GetAmount() { return ChosenRate(); }
    public string GetName() { return ChosenRemarks(); }
    public bool GetFlag() { return ChosenVatFlag(); }
    public bool IsPercent() { return ChosenVatFlag(); }
    public decimal GetValue() { return ChosenLimit(); }
    public decimal GetLimit() { return ChosenLimit(); }

    private object Value(int columnKey)
    {
        ChooseRule();
        string column = StringTable.Get(columnKey);
        return this.chosen == null || !this.chosen.Table.Columns.Contains(column) ? null : this.chosen[column];
    }

    /// <summary>The list the user picks a rule from.</summary>
    private sealed class RulePicker : ValueDialogBase
    {
        private readonly GridView view;

        public RulePicker(DataTable rules)
        {
            this.view = this.AddGrid(string.Empty, rules, false);
            this.view.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this.Name = "RulePicker";
        }

        public DataRow Pick()
        {
            return this.RunDialog() == 1 ? RowAt(this.view, this.view.FocusedRowHandle) : null;
        }

        private void OnDoubleClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
