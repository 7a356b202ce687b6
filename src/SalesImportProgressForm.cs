using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The progress window of the sales import (ReportBuilder3): one label per import step that the
/// builder fills with the step's result, the status (StatusLabel), the last step (dvq) and the closing
/// message (MessageLabel). Its button closes it once the builder reports the run ended (SetFinished).
/// </summary>
public sealed class SalesImportProgressForm : XtraForm
{
    public LabelControl StatusLabel;
    public LabelControl LastStepLabel;
    public LabelControl MessageLabel;
    public LabelControl ItemsLabel;
    public LabelControl UnitsLabel;
    public LabelControl PartnersLabel;
    public LabelControl BranchesLabel;
    public LabelControl DepartmentsLabel;
    public LabelControl CurrenciesLabel;
    public LabelControl PaymentsLabel;
    public LabelControl WarehousesLabel;
    public LabelControl LocationsLabel;
    public LabelControl TaxCodesLabel;
    public LabelControl OrdersLabel;
    public LabelControl PurchaseLinesLabel;
    public LabelControl StockLinesLabel;
    public LabelControl SalesLinesLabel;
    public LabelControl AdjustmentsLabel;
    public LabelControl ChequesLabel;
    public LabelControl LedgerEntriesLabel;
    public LabelControl TransactionsLabel;
    public LabelControl OpeningBalancesLabel;
    public LabelControl BankMovementsLabel;
    public LabelControl ReversalsLabel;
    public LabelControl RoundingLabel;
    public LabelControl DiscountsLabel;
    public LabelControl FreightLabel;
    public LabelControl SettlementsLabel;
    public LabelControl ProvisionsLabel;
    public LabelControl TaxLinesLabel;
    public LabelControl ProfitLinesLabel;
    public LabelControl BudgetLinesLabel;
    private FlowLayoutPanel stepPanel;
    private SimpleButton closeButton;

    public SalesImportProgressForm()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.stepPanel = new FlowLayoutPanel();
        this.closeButton = new SimpleButton();
        this.SuspendLayout();
        this.stepPanel.Dock = DockStyle.Fill;
        this.stepPanel.FlowDirection = FlowDirection.TopDown;
        this.stepPanel.AutoScroll = true;
        this.stepPanel.WrapContents = false;
        this.stepPanel.Name = "stepPanel";
        this.StatusLabel = this.AddStepLabel("dvp");
        this.LastStepLabel = this.AddStepLabel("dvq");
        this.MessageLabel = this.AddStepLabel("dvr");
        this.ItemsLabel = this.AddStepLabel("dvg");
        this.UnitsLabel = this.AddStepLabel("dvh");
        this.PartnersLabel = this.AddStepLabel("dvj");
        this.BranchesLabel = this.AddStepLabel("dvk");
        this.DepartmentsLabel = this.AddStepLabel("dvv");
        this.CurrenciesLabel = this.AddStepLabel("dvw");
        this.PaymentsLabel = this.AddStepLabel("dwe");
        this.WarehousesLabel = this.AddStepLabel("dwg");
        this.LocationsLabel = this.AddStepLabel("dwh");
        this.TaxCodesLabel = this.AddStepLabel("dwi");
        this.OrdersLabel = this.AddStepLabel("dwj");
        this.PurchaseLinesLabel = this.AddStepLabel("dwk");
        this.StockLinesLabel = this.AddStepLabel("dwl");
        this.SalesLinesLabel = this.AddStepLabel("dwm");
        this.AdjustmentsLabel = this.AddStepLabel("dwn");
        this.ChequesLabel = this.AddStepLabel("dwo");
        this.LedgerEntriesLabel = this.AddStepLabel("dwp");
        this.TransactionsLabel = this.AddStepLabel("dwq");
        this.OpeningBalancesLabel = this.AddStepLabel("dwr");
        this.BankMovementsLabel = this.AddStepLabel("dws");
        this.ReversalsLabel = this.AddStepLabel("dwt");
        this.RoundingLabel = this.AddStepLabel("dwu");
        this.DiscountsLabel = this.AddStepLabel("dwv");
        this.FreightLabel = this.AddStepLabel("dww");
        this.SettlementsLabel = this.AddStepLabel("dwx");
        this.ProvisionsLabel = this.AddStepLabel("dwy");
        this.TaxLinesLabel = this.AddStepLabel("dwz");
        this.ProfitLinesLabel = this.AddStepLabel("dxa");
        this.BudgetLinesLabel = this.AddStepLabel("dxb");
        this.closeButton.Dock = DockStyle.Bottom;
        this.closeButton.Enabled = false;
        this.closeButton.Name = "closeButton";
        this.closeButton.Text = "OK";
        this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.ClientSize = new Size(420, 560);
        this.Controls.Add(this.stepPanel);
        this.Controls.Add(this.closeButton);
        this.Name = "afd";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    private LabelControl AddStepLabel(string name)
    {
        LabelControl label = new LabelControl();
        label.Name = name;
        label.Text = string.Empty;
        this.stepPanel.Controls.Add(label);
        return label;
    }

    /// <summary>Marks the run ended (or running again).</summary>
    public void SetFinished(bool isFinished)
    {
        this.closeButton.Enabled = isFinished;
        this.UseWaitCursor = !isFinished;
    }

    /// <summary>Shows the text as the run's message and hands it back.</summary>
    public string ShowMessage(string text)
    {
        this.MessageLabel.Text = text ?? string.Empty;
        return this.MessageLabel.Text;
    }

    private void CloseButtonClick(object sender, System.EventArgs e)
    {
        this.Close();
    }
}
