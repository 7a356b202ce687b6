using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The customer's screen: the document's lines and its amounts (amount, total, discount, tax,
/// shipping, paid, due, refund, credit, balance, fee, limit) and a line of text, as the cash
/// window hands them over through OverlayManager.
/// </summary>
public partial class OverlayForm : XtraForm
{
    public OverlayForm()
    {
        InitializeComponent();
        Text = AppInfo.Title;
    }

    /// <summary>Shows the document's lines.</summary>
    public void ShowData(DataTable table)
    {
        linesGrid.DataSource = table;
    }

    public void ShowData(decimal amount) { SetAmount(0, amount); }
    public void UpdateDisplay(decimal total) { SetAmount(1, total); }
    public void ResetDisplay(decimal discount) { SetAmount(2, discount); }
    public void CloseDisplay(decimal tax) { SetAmount(3, tax); }
    public void SetShipping(decimal value) { SetAmount(4, value); }
    public void SetPaid(decimal value) { SetAmount(5, value); }
    public void SetDue(decimal value) { SetAmount(6, value); }
    public void SetRefund(decimal value) { SetAmount(7, value); }
    public void SetCredit(decimal value) { SetAmount(8, value); }
    public void SetBalance(decimal value) { SetAmount(9, value); }
    public void SetFee(decimal value) { SetAmount(10, value); }
    public void SetLimit(decimal value) { SetAmount(11, value); }

    /// <summary>Shows the line of text.</summary>
    public void ShowData(string text)
    {
        messageLabel.Text = text;
    }

    /// <summary>Redraws the screen with the values it holds.</summary>
    public void UpdateDisplay()
    {
        Refresh();
    }

    /// <summary>Clears the lines, the amounts and the text, for the next customer.</summary>
    public void ResetDisplay()
    {
        linesGrid.DataSource = null;
        foreach (Label label in amountLabels)
        {
            label.Text = string.Empty;
        }
        messageLabel.Text = string.Empty;
    }

    public void CloseDisplay()
    {
        Close();
    }

    private void SetAmount(int index, decimal value)
    {
        amountLabels[index].Text = value.ToString("n" + AppSettings.AmountDecimals);
    }

    private DataGridView linesGrid;
    private TableLayoutPanel amountPanel;
    private Label[] amountLabels;
    private Label messageLabel;

    private void InitializeComponent()
    {
        this.linesGrid = new DataGridView();
        this.amountPanel = new TableLayoutPanel();
        this.messageLabel = new Label();
        this.amountLabels = new Label[12];
        this.SuspendLayout();
        // linesGrid
        this.linesGrid.AllowUserToAddRows = false;
        this.linesGrid.Dock = DockStyle.Fill;
        this.linesGrid.Name = "linesGrid";
        this.linesGrid.ReadOnly = true;
        // amountPanel
        this.amountPanel.ColumnCount = 1;
        this.amountPanel.Dock = DockStyle.Right;
        this.amountPanel.Name = "amountPanel";
        this.amountPanel.Width = 260;
        for (int i = 0; i < this.amountLabels.Length; i++)
        {
            this.amountLabels[i] = new Label();
            this.amountLabels[i].Dock = DockStyle.Fill;
            this.amountLabels[i].Font = new System.Drawing.Font(this.Font.FontFamily, 16F);
            this.amountLabels[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.amountPanel.Controls.Add(this.amountLabels[i]);
        }
        // messageLabel
        this.messageLabel.Dock = DockStyle.Bottom;
        this.messageLabel.Font = new System.Drawing.Font(this.Font.FontFamily, 20F);
        this.messageLabel.Height = 48;
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // OverlayForm
        this.ClientSize = new System.Drawing.Size(800, 600);
        this.Controls.Add(this.linesGrid);
        this.Controls.Add(this.amountPanel);
        this.Controls.Add(this.messageLabel);
        this.Name = "OverlayForm";
        this.ResumeLayout(false);
    }
}
