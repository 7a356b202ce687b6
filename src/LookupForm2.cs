/*
 * A WinForms dialog that looks up one record for the pno and tsid given to its constructor and
 * shows it in read-only text boxes and a two-column grid. On load it empties the fields, builds a
 * DataTable and starts a worker thread. The worker calls NativeInvoker.InvokeWithOutputs, stores
 * the result code, error text and response JSON in fields, then uses Invoke to run UpdateUi on the
 * UI thread. UpdateUi parses the JSON into the controls, stops the progress bar and shows the
 * error text when the result code is positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraBars;

public sealed class LookupForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Set to -1 by ShowLoading before each load and overwritten by the native call; UpdateUi
    /// treats any value above zero as a failure.
    /// </summary>
    private int resultCode;
    private Newtonsoft.Json.Linq.JToken invoiceHeader;
    private Newtonsoft.Json.Linq.JToken invoiceLines;
    private System.Threading.Thread loadThread;
    /// <summary>
    /// Wraps UpdateUi so that Invoke can run it on the UI thread.
    /// </summary>
    private delegate void UiUpdateDelegate();
    /// <summary>
    /// Its two column names use the same StringTable keys as the FieldName of colAmount and
    /// colDescription, which is how the grid binds them.
    /// </summary>
    private System.Data.DataTable linesTable;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.TextEdit txtPno;
    private DevExpress.XtraEditors.LabelControl lblPno;
    private DevExpress.XtraEditors.LabelControl lblExtra;
    private DevExpress.XtraEditors.TextEdit txtExtra;
    private DevExpress.XtraEditors.LabelControl lblTsid;
    private DevExpress.XtraEditors.TextEdit txtTsid;
    private DevExpress.XtraEditors.LabelControl lblDate;
    private DevExpress.XtraEditors.TextEdit txtDate;
    private DevExpress.XtraEditors.LabelControl lblHeader1;
    private DevExpress.XtraEditors.TextEdit txtHeader1;
    private DevExpress.XtraEditors.LabelControl lblHeader2;
    private DevExpress.XtraEditors.TextEdit txtHeader2;
    private DevExpress.XtraEditors.LabelControl lblHeader3;
    private DevExpress.XtraEditors.TextEdit txtHeader3;
    private DevExpress.XtraEditors.LabelControl lblHeader4;
    private DevExpress.XtraEditors.TextEdit txtHeader4;
    private DevExpress.XtraEditors.LabelControl lblHeader5;
    private DevExpress.XtraEditors.TextEdit txtHeader5;
    private DevExpress.XtraEditors.LabelControl lblLines;
    private DevExpress.XtraGrid.GridControl gridLines;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewLines;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
    private DevExpress.XtraEditors.LabelControl lblStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private string pno = String.Empty;
    private string tsid = String.Empty;
    private string errorMessage = String.Empty;
    /// <summary>
    /// Written by the worker after the native call; UpdateUi only parses the response when it holds
    /// the matching key.
    /// </summary>
    private string operation = String.Empty;
    private string responseJson = String.Empty;

    public LookupForm2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The parameterless constructor leaves pno and tsid empty, so a lookup started from it passes
    /// empty strings.
    /// </summary>
    public LookupForm2(String pno, String tsid)
    {
        InitializeComponent();
        this.pno = pno;
        this.tsid = tsid;
    }

    /// <summary>
    /// ClearFields must run first because it creates linesTable; on the first load InitColumns
    /// would otherwise hit a null table.
    /// </summary>
    private void LookupForm2_Load(object sender, EventArgs e)
    {
        ClearFields();

        InitColumns();

        StartLoading();
    }

    private void ClearFields()
    {
        txtPno.EditValue = String.Empty;
        txtTsid.EditValue = String.Empty;

        txtHeader1.EditValue = String.Empty;
        txtHeader3.EditValue = String.Empty;
        txtHeader5.EditValue = String.Empty;

        txtExtra.EditValue = String.Empty;
        txtDate.EditValue = String.Empty;
        txtHeader2.EditValue = String.Empty;
        txtHeader4.EditValue = String.Empty;

        // A fresh table drops rows from any earlier load, and it has no columns until InitColumns
        // adds them.
        linesTable = new System.Data.DataTable();
    }

    private void InitColumns()
    {
        linesTable.Columns.Add(StringTable.ains(1115376563));
        linesTable.Columns.Add(StringTable.ains(1115594323));
    }

    private void ShowLoading()
    {
        resultCode = -1;
        errorMessage = String.Empty;
        progressBar.Visible = true;
        progressBar.Properties.Stopped = false;
        lblStatus.Visible = true;
        lblStatus.Text = StringTable.ains(1114837989);
    }

    /// <summary>
    /// Does nothing when already on the UI thread, so UpdateUi runs only when this is called from
    /// the worker; Invoke blocks the worker until UpdateUi returns.
    /// </summary>
    private void RequestUiUpdate()
    {
        if (InvokeRequired)
            Invoke(new UiUpdateDelegate(UpdateUi));
    }

    private void ShowInvoice()
    {
        // An empty or whitespace response, or one equal to a fixed marker after upper-casing,
        // leaves every field as ClearFields left it.
        if (this.responseJson.Trim().Equals(String.Empty)) return;
        if (this.responseJson.Trim().ToUpper() == StringTable.ains(1114837945)) return;

        txtPno.EditValue = pno;
        txtTsid.EditValue = tsid;

        string description;

        Newtonsoft.Json.Linq.JObject response = Newtonsoft.Json.Linq.JObject.Parse(this.responseJson);
        // txtPno and txtTsid are already filled at this point; a status code that doesn't match
        // leaves the other fields and the grid empty.
        string code = ValueConverter.ToText(response[StringTable.ains(1114837922)][StringTable.ains(1114837085)]);
        if (code.Equals(StringTable.ains(1114837064)))
        {
            this.invoiceHeader = response[StringTable.ains(1114670711)][StringTable.ains(1115594307)];
            this.invoiceLines = response[StringTable.ains(1114670711)][StringTable.ains(1115594353)];

            String tsidValue = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594336)]);
            String header5 = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1114651939)]);
            String dateText = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594259)]);
            String header1 = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594246)]);
            String header2 = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594281)]);
            String header3 = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594461)]);
            String header4 = ValueConverter.ToText(this.invoiceHeader[StringTable.ains(1115594442)]);

            // Text that DateTime.TryParse cannot read is shown as received; the
            // header fields are only set after this point.
            DateTime date;
            bool dateParsed = DateTime.TryParse(dateText, out date);
            System.Data.DataRow row;

            // An empty lines array adds no rows, but the empty table is still bound to the grid
            // below.
            if (this.invoiceLines.HasValues)
            {
                string amount = String.Empty;
                description = String.Empty;

                // The lines are added last-to-first, so the grid lists them in reverse order;
                // column sorting is turned off, so that order stays.
                foreach (var line in this.invoiceLines.Reverse())
                {
                    // For line values "12" and "3" the cell becomes "12", a fixed separator, "3"
                    // and a fixed suffix; the description gets a third value in fixed delimiters
                    // only when that value is not empty.
                    amount = ValueConverter.ToText(line[StringTable.ains(1115594492)]) + StringTable.ains(1114670862) + ValueConverter.ToText(line[StringTable.ains(1115594464)]) + StringTable.ains(1114670854);
                    description = ValueConverter.ToText(line[StringTable.ains(1115594388)]);

                    if (ValueConverter.ToText(line[StringTable.ains(1115594431)]) != String.Empty)
                    {
                        description = description + StringTable.ains(1115295120) + ValueConverter.ToText(line[StringTable.ains(1115594431)]) + StringTable.ains(1115416486);
                    }

                    row = linesTable.NewRow();
                    row[StringTable.ains(1115376563)] = amount;
                    row[StringTable.ains(1115594323)] = description;
                    linesTable.Rows.Add(row);
                }
            }

            // Replaces the tsid shown earlier with the value from the response header.
            txtTsid.EditValue = tsidValue;
            txtHeader1.EditValue = header1;

            txtHeader2.EditValue = header2;
            txtHeader3.EditValue = header3;
            txtHeader4.EditValue = header4;

            txtHeader5.EditValue = header5;

            // Text that parses under the current culture is reformatted with a fixed format
            // string.
            txtDate.EditValue = dateParsed ? date.ToString(StringTable.ains(1114684926)) : dateText;

            gridLines.DataSource = linesTable;
        }
    }

    private void StartLoading()
    {
        ShowLoading();

        // A new Thread is a foreground thread by default.
        loadThread = new System.Threading.Thread(LoadInvoice);
        loadThread.Name = StringTable.ains(1114837795);
        loadThread.Start();
    }

    private void LoadInvoice()
    {
        string response = string.Empty;

        // The out arguments write errorMessage and the response on the worker thread; the UI
        // thread reads them only after Invoke.
        resultCode = NativeInvoker.InvokeWithOutputs(out response, out this.errorMessage, this.pno, this.tsid);
        this.responseJson = response;
        operation = StringTable.ains(1115594415);

        RequestUiUpdate();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void UpdateUi()
    {
        if (this.operation == StringTable.ains(1115594415))
            ShowInvoice();

        progressBar.Properties.Stopped = true;
        progressBar.Visible = false;

        // A zero or negative code hides the status label; a positive one shows a fixed prefix
        // followed by the native error text.
        if (this.resultCode > 0)
            lblStatus.Text = StringTable.ains(1114837283) + this.errorMessage;
        else
            lblStatus.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The text boxes are read-only, the grid view is not editable and does not filter, and the
    /// Load handler wired here is what starts the lookup.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookupForm2));
        this.txtPno = new DevExpress.XtraEditors.TextEdit();
        this.lblPno = new DevExpress.XtraEditors.LabelControl();
        this.lblExtra = new DevExpress.XtraEditors.LabelControl();
        this.txtExtra = new DevExpress.XtraEditors.TextEdit();
        this.lblTsid = new DevExpress.XtraEditors.LabelControl();
        this.txtTsid = new DevExpress.XtraEditors.TextEdit();
        this.lblDate = new DevExpress.XtraEditors.LabelControl();
        this.txtDate = new DevExpress.XtraEditors.TextEdit();
        this.lblHeader1 = new DevExpress.XtraEditors.LabelControl();
        this.txtHeader1 = new DevExpress.XtraEditors.TextEdit();
        this.lblHeader2 = new DevExpress.XtraEditors.LabelControl();
        this.txtHeader2 = new DevExpress.XtraEditors.TextEdit();
        this.lblHeader3 = new DevExpress.XtraEditors.LabelControl();
        this.txtHeader3 = new DevExpress.XtraEditors.TextEdit();
        this.lblHeader4 = new DevExpress.XtraEditors.LabelControl();
        this.txtHeader4 = new DevExpress.XtraEditors.TextEdit();
        this.lblHeader5 = new DevExpress.XtraEditors.LabelControl();
        this.txtHeader5 = new DevExpress.XtraEditors.TextEdit();
        this.lblLines = new DevExpress.XtraEditors.LabelControl();
        this.gridLines = new DevExpress.XtraGrid.GridControl();
        this.gridViewLines = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        this.lblStatus = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.txtPno.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTsid.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewLines)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtPno
        // 
        this.txtPno.Location = new System.Drawing.Point(80, 12);
        this.txtPno.Name = StringTable.ains(1115426380);
        this.txtPno.Properties.ReadOnly = true;
        this.txtPno.Size = new System.Drawing.Size(181, 20);
        this.txtPno.TabIndex = 1;
        // 
        // lblPno
        // 
        this.lblPno.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPno.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPno.Location = new System.Drawing.Point(1, 15);
        this.lblPno.Name = StringTable.ains(1114684504);
        this.lblPno.Size = new System.Drawing.Size(73, 13);
        this.lblPno.TabIndex = 50;
        this.lblPno.Text = StringTable.ains(1115426426);
        // 
        // lblExtra
        // 
        this.lblExtra.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblExtra.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblExtra.Location = new System.Drawing.Point(323, 15);
        this.lblExtra.Name = StringTable.ains(1114676483);
        this.lblExtra.Size = new System.Drawing.Size(40, 13);
        this.lblExtra.TabIndex = 52;
        this.lblExtra.Text = StringTable.ains(1115426367);
        // 
        // txtExtra
        // 
        this.txtExtra.Location = new System.Drawing.Point(369, 12);
        this.txtExtra.Name = StringTable.ains(1115426306);
        this.txtExtra.Properties.ReadOnly = true;
        this.txtExtra.Size = new System.Drawing.Size(181, 20);
        this.txtExtra.TabIndex = 2;
        // 
        // lblTsid
        // 
        this.lblTsid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTsid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTsid.Location = new System.Drawing.Point(13, 41);
        this.lblTsid.Name = StringTable.ains(1114676699);
        this.lblTsid.Size = new System.Drawing.Size(61, 13);
        this.lblTsid.TabIndex = 53;
        this.lblTsid.Text = StringTable.ains(1115594584);
        // 
        // txtTsid
        // 
        this.txtTsid.Location = new System.Drawing.Point(80, 38);
        this.txtTsid.Name = StringTable.ains(1115594570);
        this.txtTsid.Properties.ReadOnly = true;
        this.txtTsid.Size = new System.Drawing.Size(181, 20);
        this.txtTsid.TabIndex = 3;
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDate.Location = new System.Drawing.Point(311, 41);
        this.lblDate.Name = StringTable.ains(1114685316);
        this.lblDate.Size = new System.Drawing.Size(52, 13);
        this.lblDate.TabIndex = 55;
        this.lblDate.Text = StringTable.ains(1115199970);
        // 
        // txtDate
        // 
        this.txtDate.Location = new System.Drawing.Point(369, 38);
        this.txtDate.Name = StringTable.ains(1115594618);
        this.txtDate.Properties.ReadOnly = true;
        this.txtDate.Size = new System.Drawing.Size(181, 20);
        this.txtDate.TabIndex = 4;
        // 
        // lblHeader1
        // 
        this.lblHeader1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHeader1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHeader1.Location = new System.Drawing.Point(13, 67);
        this.lblHeader1.Name = StringTable.ains(1114685431);
        this.lblHeader1.Size = new System.Drawing.Size(61, 13);
        this.lblHeader1.TabIndex = 57;
        this.lblHeader1.Text = StringTable.ains(1115594602);
        // 
        // txtHeader1
        // 
        this.txtHeader1.Location = new System.Drawing.Point(80, 64);
        this.txtHeader1.Name = StringTable.ains(1115594523);
        this.txtHeader1.Properties.ReadOnly = true;
        this.txtHeader1.Size = new System.Drawing.Size(181, 20);
        this.txtHeader1.TabIndex = 5;
        // 
        // lblHeader2
        // 
        this.lblHeader2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHeader2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHeader2.Location = new System.Drawing.Point(311, 67);
        this.lblHeader2.Name = StringTable.ains(1114685097);
        this.lblHeader2.Size = new System.Drawing.Size(52, 13);
        this.lblHeader2.TabIndex = 59;
        this.lblHeader2.Text = StringTable.ains(1115594507);
        // 
        // txtHeader2
        // 
        this.txtHeader2.Location = new System.Drawing.Point(369, 64);
        this.txtHeader2.Name = StringTable.ains(1115594556);
        this.txtHeader2.Properties.ReadOnly = true;
        this.txtHeader2.Size = new System.Drawing.Size(181, 20);
        this.txtHeader2.TabIndex = 6;
        // 
        // lblHeader3
        // 
        this.lblHeader3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHeader3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHeader3.Location = new System.Drawing.Point(13, 93);
        this.lblHeader3.Name = StringTable.ains(1114685154);
        this.lblHeader3.Size = new System.Drawing.Size(61, 13);
        this.lblHeader3.TabIndex = 61;
        this.lblHeader3.Text = StringTable.ains(1115594540);
        // 
        // txtHeader3
        // 
        this.txtHeader3.Location = new System.Drawing.Point(80, 90);
        this.txtHeader3.Name = StringTable.ains(1115594713);
        this.txtHeader3.Properties.ReadOnly = true;
        this.txtHeader3.Size = new System.Drawing.Size(181, 20);
        this.txtHeader3.TabIndex = 7;
        // 
        // lblHeader4
        // 
        this.lblHeader4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHeader4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHeader4.Location = new System.Drawing.Point(302, 93);
        this.lblHeader4.Name = StringTable.ains(1114685228);
        this.lblHeader4.Size = new System.Drawing.Size(61, 13);
        this.lblHeader4.TabIndex = 63;
        this.lblHeader4.Text = StringTable.ains(1115594709);
        // 
        // txtHeader4
        // 
        this.txtHeader4.Location = new System.Drawing.Point(369, 90);
        this.txtHeader4.Name = StringTable.ains(1115594692);
        this.txtHeader4.Properties.ReadOnly = true;
        this.txtHeader4.Size = new System.Drawing.Size(181, 20);
        this.txtHeader4.TabIndex = 8;
        // 
        // lblHeader5
        // 
        this.lblHeader5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHeader5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHeader5.Location = new System.Drawing.Point(13, 119);
        this.lblHeader5.Name = StringTable.ains(1114700685);
        this.lblHeader5.Size = new System.Drawing.Size(61, 13);
        this.lblHeader5.TabIndex = 65;
        this.lblHeader5.Text = StringTable.ains(1114836795);
        // 
        // txtHeader5
        // 
        this.txtHeader5.Location = new System.Drawing.Point(80, 116);
        this.txtHeader5.Name = StringTable.ains(1115494736);
        this.txtHeader5.Properties.ReadOnly = true;
        this.txtHeader5.Size = new System.Drawing.Size(181, 20);
        this.txtHeader5.TabIndex = 9;
        // 
        // lblLines
        // 
        this.lblLines.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 10F, System.Drawing.FontStyle.Bold);
        this.lblLines.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblLines.Location = new System.Drawing.Point(12, 159);
        this.lblLines.Name = StringTable.ains(1114757481);
        this.lblLines.Size = new System.Drawing.Size(163, 20);
        this.lblLines.TabIndex = 67;
        this.lblLines.Text = StringTable.ains(1115594738);
        // 
        // gridLines
        // 
        this.gridLines.Location = new System.Drawing.Point(12, 185);
        this.gridLines.MainView = this.gridViewLines;
        this.gridLines.Name = StringTable.ains(1114686157);
        this.gridLines.Size = new System.Drawing.Size(538, 308);
        this.gridLines.TabIndex = 68;
        this.gridLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridViewLines});
        // 
        // gridViewLines
        // 
        this.gridViewLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colAmount,
        this.colDescription});
        this.gridViewLines.GridControl = this.gridLines;
        this.gridViewLines.Name = StringTable.ains(1114686202);
        this.gridViewLines.OptionsBehavior.Editable = false;
        this.gridViewLines.OptionsCustomization.AllowFilter = false;
        this.gridViewLines.OptionsView.ColumnAutoWidth = false;
        this.gridViewLines.OptionsView.ShowGroupPanel = false;
        // 
        // colAmount
        // 
        this.colAmount.Caption = StringTable.ains(1115594640);
        this.colAmount.FieldName = StringTable.ains(1115376563);
        this.colAmount.Name = StringTable.ains(1115594628);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount.OptionsColumn.ReadOnly = true;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 0;
        this.colAmount.Width = 146;
        // 
        // colDescription
        // 
        this.colDescription.Caption = StringTable.ains(1115594666);
        this.colDescription.FieldName = StringTable.ains(1115594323);
        this.colDescription.Name = StringTable.ains(1115593818);
        this.colDescription.OptionsColumn.AllowEdit = false;
        this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDescription.OptionsColumn.ReadOnly = true;
        this.colDescription.Visible = true;
        this.colDescription.VisibleIndex = 1;
        this.colDescription.Width = 450;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(466, 517);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 69;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // progressBar
        // 
        this.progressBar.EditValue = 0;
        this.progressBar.Location = new System.Drawing.Point(12, 523);
        this.progressBar.Name = StringTable.ains(1114662099);
        this.progressBar.Properties.Stopped = true;
        this.progressBar.Size = new System.Drawing.Size(428, 24);
        this.progressBar.TabIndex = 70;
        // 
        // lblStatus
        // 
        this.lblStatus.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblStatus.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblStatus.Location = new System.Drawing.Point(13, 503);
        this.lblStatus.Name = StringTable.ains(1114837126);
        this.lblStatus.Size = new System.Drawing.Size(96, 20);
        this.lblStatus.TabIndex = 71;
        this.lblStatus.Text = StringTable.ains(1114836795);
        this.lblStatus.Visible = false;
        // 
        // LookupForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(562, 565);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.gridLines);
        this.Controls.Add(this.lblLines);
        this.Controls.Add(this.txtHeader5);
        this.Controls.Add(this.lblHeader5);
        this.Controls.Add(this.txtHeader4);
        this.Controls.Add(this.lblHeader4);
        this.Controls.Add(this.txtHeader3);
        this.Controls.Add(this.lblHeader3);
        this.Controls.Add(this.txtHeader2);
        this.Controls.Add(this.lblHeader2);
        this.Controls.Add(this.txtHeader1);
        this.Controls.Add(this.lblHeader1);
        this.Controls.Add(this.txtDate);
        this.Controls.Add(this.lblDate);
        this.Controls.Add(this.txtTsid);
        this.Controls.Add(this.lblTsid);
        this.Controls.Add(this.lblExtra);
        this.Controls.Add(this.txtExtra);
        this.Controls.Add(this.lblPno);
        this.Controls.Add(this.txtPno);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.Name = StringTable.ains(1115593805);
        this.Text = StringTable.ains(1115438290);
        this.Load += new System.EventHandler(this.LookupForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtPno.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTsid.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHeader5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewLines)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
