using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private QueryRunner dataGateway = new QueryRunner(ConfigValues.Session);
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 priceCalculator;
    private ItemLookup2 itemLookup;
    private DataTable orderTable;
    private DataTable modifierTable;

    private int menuLevel;

    private string listKey1 = StringTable.ains(1114743169);
    private string listKey2 = StringTable.ains(1114746485);
    private string listKey3 = StringTable.ains(1114679925);
    private string documentType = String.Empty;
    private string documentNo = String.Empty;
    private string statusText = String.Empty;
    private string taxOption = String.Empty;
    private string extraOption = String.Empty;

    private LineItem currentItem = new LineItem();

    private bool applyTax;
    private decimal totalAmount;
    private decimal totalTax;
    private ValueConverter.EditMode mode;
    private string optionCode = StringTable.ains(1114669486);

    private PermissionChecker permissions;
    private decimal discountRate = 0m;
    private string extraText = String.Empty;
    private bool hasChanges;
    private string discountMode = String.Empty;

    private decimal pendingAmount;

    public string approvalCode = String.Empty;

    private IContainer components;
    private PanelControl pCtl_Header;
    private Panel panel1;
    private SimpleButton sbRefresh;
    private SimpleButton sbSendToKitchen;
    private SimpleButton sbPrint;
    private GridControl gridControl1;
    private GridView gvOrder;
    private GridView gridView2;
    private GridView gridView3;
    private DateEdit deTran;
    private TextEdit teTranNo;
    private ComboBoxEdit cbxCashier;
    private TextEdit textEdit1;
    private TextEdit teGrandTotal;
    private TextEdit teServiceRate;
    private TextEdit teServiceCharge;
    private TextEdit teNetAmount;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private GridColumn sName;
    private GridColumn sQty;
    private GridColumn sPrice;
    private GridColumn sDiscPrice;
    private GridColumn sDiscount;
    private GridColumn sAmount;
    private GridColumn sTagNo;
    private GridColumn gcServingDateTime;
    private SimpleButton sbApply;
    private SimpleButton sbShowHotkeysEditor;
    private SimpleButton sbPrintQuick;
    private MemoEdit memRmk;
    private SimpleButton sbKitchen;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private Timer timer1;
    private PictureEdit picImage;
    private TextEdit teCashierName;
    private RepositoryItemTextEdit riPrice;
    private RepositoryItemTextEdit riQty;
    private RepositoryItemTextEdit riDiscount;
    private RepositoryItemTextEdit riName;
    private TextEdit teEndDayId;
    private GridColumn gridColumn3;
    private LookUpEdit lktCustomer;
    private GridColumn gridColumn4;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private Panel pnlKitchen;
    private LabelControl labelControl4;
    private Panel panel5;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl lbCashierName;
    private LabelControl lbCashier;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private GridColumn gcAdditionalQty;
    private TextEdit teSubtotal;
    private LabelControl labelControl11;
    private DateEdit deDate;
    private LabelControl labelControl12;
    private ComboBoxEdit cbxServingOption;
    private RepositoryItemTextEdit riDiscPrice;
    private LabelControl labelControl13;
    private ComboBoxEdit cbxStatus;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private GridColumn coLineNo;
    private RepositoryItemTextEdit riLineNo;
    private TextEdit teTotalAmount;
    private LabelControl labelControl14;
    private SimpleButton sbDefaultOrderNo;
    private LabelControl labelControl15;
    private LabelControl labelControl16;
    private TextEdit teTotalTax;
    private MemoEdit memCashCustomerOrderNo;
    private SimpleButton sbRemove;
    private GridColumn oCommand;
    private GridColumn sPrintKitchen;
    private ComboBoxEdit cbxOrderType;
    private LabelControl labelControl17;
    private GridColumn gridColumn5;
    private GridColumn gcKitchenPrintTime;
    private GridColumn gridColumn6;
    private GridColumn gcNonPrint;
    private RepositoryItemDateEdit repositoryItemDateEdit1;
    private GridColumn gcBillPrint;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;

    /// <summary>
    /// New-document constructor: the argument is the document type. The mode must be set before
    /// ApplyMode runs, because ApplyMode picks the buttons and read-only state from it.
    /// </summary>
    public DocumentEditForm4(string ata)
    {
        InitializeComponent();
        documentType = ata;
        mode = ValueConverter.EditMode.AddNew;
        queryRunner = new QueryRunner(ConfigValues.Session);
        permissions = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        // CacheEntryStore is keyed by documentType, so documentType has to be assigned first.
        cacheStore = new CacheEntryStore(documentType);
        appData = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        ApplyMode(); // load data
        documentNo = String.Empty;
    }

    /// <summary>
    /// Existing-document constructor: atb is the document type and ata the document number to load.
    /// The argument order is the reverse of what the names suggest.
    /// </summary>
    public DocumentEditForm4(string ata, string atb)
    {
        InitializeComponent();
        documentType = atb;
        mode = ValueConverter.EditMode.Edit;
        queryRunner = new QueryRunner(ConfigValues.Session);
        permissions = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(documentType);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        ApplyMode(); // load data
        documentNo = ata;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // ResetForm clears teTranNo and rebuilds the grid tables, so it must run before the number
        // is assigned or the document is loaded, or it would wipe them.
        ResetForm();

        if (this.mode == ValueConverter.EditMode.AddNew)
        {
            AssignDefaultNumber();
        }
        else if (this.mode == ValueConverter.EditMode.Edit)
        {
            LoadDocument(documentNo);
        }

        // When this setting is off, the cashier combo, name box and their labels are hidden. Their
        // values are still reset and filled by ResetForm.
        if (AppSettings.aoly == false)
        {
            this.cbxCashier.Visible = false;
            this.teCashierName.Visible = false;
            this.lbCashier.Visible = false;
            this.lbCashierName.Visible = false;
        }

        // IMPORTANT: defince border style from code
        // leave it here
        this.memCashCustomerOrderNo.BackColor = this.BackColor;
        this.memCashCustomerOrderNo.BorderStyle = BorderStyles.NoBorder;

        ValueConverter.aopc(this.pCtl_Header);
        ValueConverter.aopc(this.sbPrintQuick);
        ValueConverter.aopc(this.sbPrint);
        ValueConverter.aopc(this.sbRefresh);
        ValueConverter.aopc(this.sbShowHotkeysEditor);
        ValueConverter.aopc(this.sbSendToKitchen);

        ValueConverter.aopd(this.gvOrder);

        ValueConverter.aopi(this.sName);
        ValueConverter.aopi(this.sQty);
        ValueConverter.aopi(this.sPrice);
        ValueConverter.aopi(this.sDiscPrice);
        ValueConverter.aopi(this.coLineNo);
        ValueConverter.aopi(this.sDiscount);
        ValueConverter.aopi(this.oCommand);
        ValueConverter.aopi(this.gcKitchenPrintTime);
        ValueConverter.aopi(this.sPrintKitchen);
        ValueConverter.aopi(this.sAmount);
        ValueConverter.aopi(this.sTagNo);

        ValueConverter.aopi(this.gcServingDateTime);

        ValueConverter.aopi(this.gcAdditionalQty);
        ValueConverter.aopi(this.gcNonPrint);

        ValueConverter.aopi(this.gcBillPrint);
    }

    /// <summary>
    /// Recreates the order-line table from scratch on every reset. CalculateTotals reads the
    /// decimal-typed columns by name, so renaming or retyping any of them changes the totals.
    /// </summary>
    private void InitOrderTable()
    {
        orderTable = null;
        orderTable = new DataTable(StringTable.ains(1114638785));
        // Columns added without a type are string columns.
        orderTable.Columns.Add(StringTable.ains(1114679833));
        orderTable.Columns.Add(StringTable.ains(1114638846));
        orderTable.Columns.Add(StringTable.ains(1114769599));
        orderTable.Columns.Add(StringTable.ains(1114698683));
        orderTable.Columns.Add(StringTable.ains(1114663675));
        orderTable.Columns.Add(StringTable.ains(1114645252));
        orderTable.Columns.Add(StringTable.ains(1115466156), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115469404), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114663655));
        orderTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115372050));
        orderTable.Columns.Add(StringTable.ains(1114663320));
        orderTable.Columns.Add(StringTable.ains(1114676363));

        orderTable.Columns.Add(StringTable.ains(1115415788));
        orderTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        orderTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));

        orderTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        orderTable.Columns.Add(StringTable.ains(1114771203));
        orderTable.Columns.Add(StringTable.ains(1114887174));
        orderTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));

        // Each rebuild of the order table also resets menuLevel to 0.
        menuLevel = 0;
    }

    /// <summary>
    /// Three of these column names are the same as the first order-table columns.
    /// </summary>
    private void InitModifierTable()
    {
        modifierTable = null;
        modifierTable = new DataTable(StringTable.ains(1114796805));
        modifierTable.Columns.Add(StringTable.ains(1114679833));
        modifierTable.Columns.Add(StringTable.ains(1114638846));
        modifierTable.Columns.Add(StringTable.ains(1114663675));
        modifierTable.Columns.Add(StringTable.ains(1115342924));
    }

    /// <summary>
    /// Sets buttons, caption and read-only state for the current mode. In Edit and View the refresh
    /// button becomes a delete button, and in AddNew and Browse it is a refresh button.
    /// </summary>
    private void ApplyMode()
    {
        switch (mode)
        {
            case ValueConverter.EditMode.AddNew:
                this.sbPrintQuick.Enabled = false;
                this.sbShowHotkeysEditor.Enabled = false;

                this.sbRefresh.Enabled = true;
                this.sbPrint.Enabled = true;
                this.sbDefaultOrderNo.Enabled = true;
                this.sbRefresh.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.aopc(this, 1, StringTable.ains(1115469391), StringTable.ains(1115019038), string.Empty);
                this.sbRefresh.Text = StringTable.ains(1114684971); //Refresh
                SetReadOnly(false); //mode=false, read only = false
                break;
            case ValueConverter.EditMode.Edit:
                this.sbPrintQuick.Enabled = true;
                this.sbShowHotkeysEditor.Enabled = true;

                this.sbRefresh.Enabled = true;
                this.sbPrint.Enabled = true;
                this.sbDefaultOrderNo.Enabled = true;
                this.sbRefresh.Image = iResLib.Properties.Resources.delete;
                ValueConverter.aopc(this, 2, StringTable.ains(1115469416), StringTable.ains(1115019038), documentNo);
                this.sbRefresh.Text = StringTable.ains(1114676945); //Delete
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.View:
                this.sbPrintQuick.Enabled = true;
                this.sbShowHotkeysEditor.Enabled = true;

                this.sbRefresh.Enabled = true;
                this.sbPrint.Enabled = false;
                this.sbDefaultOrderNo.Enabled = true;
                this.sbRefresh.Image = iResLib.Properties.Resources.delete;
                ValueConverter.aopc(this, 2, StringTable.ains(1115469416), StringTable.ains(1115019038), documentNo);
                this.sbRefresh.Text = StringTable.ains(1114676945); //Delete
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Browse:
                this.sbPrintQuick.Enabled = true;
                this.sbShowHotkeysEditor.Enabled = false;

                this.sbRefresh.Enabled = false;
                this.sbPrint.Enabled = false;
                this.sbDefaultOrderNo.Enabled = false;
                this.sbRefresh.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.aopc(this, 1, StringTable.ains(1115469391), StringTable.ains(1115019038), string.Empty);

                // ResetForm runs before SetReadOnly(true). ResetForm chooses the deTran value from
                // deTran's current read-only flag, so it sees the state the previous mode left.
                ResetForm();

                this.sbRefresh.Text = StringTable.ains(1114684971); //Refresh
                SetReadOnly(true); //mode=true, read only = true

                ValueConverter.aope(UiHelper.arst);
                break;
        }
    }

    // serve as a datasource initiator
    private void ResetForm()
    {
        // Runs on load and on Browse. It sets every field, table and grid binding back to the
        // empty-document state.
        totalAmount = 0;
        totalTax = 0;

        UiHelper.FillFixedPair(cbxServingOption);
        cbxServingOption.EditValue = StringTable.ains(1114777200); // dine in

        this.sbDefaultOrderNo.Visible = false;

        this.teTranNo.Text = string.Empty;
        this.teEndDayId.EditValue = AppSettings.aogx; // current store endday

        // An editable date starts at the current time. A read-only date, for example when the user
        // lacks date-override permission, takes priceCalculator.urd() instead.
        if (this.deTran.Properties.ReadOnly == false)
        {
            this.deTran.EditValue = DateTime.Now;
        }
        else
        {
            this.deTran.EditValue = priceCalculator.urd();
        }

        this.deDate.EditValue = DateTime.Today;

        this.lktCustomer.EditValue = String.Empty;
        this.cbxCashier.Text = String.Empty;

        this.taxOption = journalWriter.avwd(StringTable.ains(1114690132));
        this.extraOption = journalWriter.avwd(StringTable.ains(1114690164));

        this.teCashierName.EditValue = 0m;
        this.teServiceRate.EditValue = 0m;
        this.teServiceCharge.EditValue = 0m;
        discountRate = 0;
        optionCode = StringTable.ains(1114669486);
        this.memRmk.Text = String.Empty;

        // The grid stays unbound while the tables are recreated. It is rebound to the new
        // orderTable further down, and CalculateTotals returns early while the source is null.
        this.gridControl1.DataSource = null;

        this.teGrandTotal.EditValue = PermissionChecker.heh;
        this.picImage.Image = null;

        ValueConverter.aope(UiHelper.arsr);

        appData.FillCodeCombo(this.cbxCashier);
        appData.SetupLookUpFiltered(this.lktCustomer, StringTable.ains(1114698946));
        appData.FillByRole(this.cbxStatus, true);
        appData.FillStatusCombo(this.cbxOrderType);

        discountMode = string.Empty;
        this.pendingAmount = 0;

        this.memCashCustomerOrderNo.Text = string.Empty;
        InitOrderTable();
        InitModifierTable(); //modifier

        this.teSubtotal.EditValue = 0m;
        this.teTotalAmount.EditValue = 0m;
        this.teNetAmount.EditValue = 0m;
        this.teTotalTax.EditValue = 0m;

        pnlKitchen.Visible = AppSettings.aolr;
        // Read only after FillByRole has filled cbxStatus, so it holds the combo's text after
        // filling.
        statusText = this.cbxStatus.Text;

        ValueConverter.aopc(teSubtotal, true);
        ValueConverter.aopg(teCashierName);
        ValueConverter.aope(teServiceRate);
        ValueConverter.aopc(teServiceCharge, true);
        ValueConverter.aopc(teNetAmount, true);
        ValueConverter.aopd(teTotalAmount, true);
        ValueConverter.aopd(teTotalTax, true);

        ValueConverter.aopd(riName);
        ValueConverter.aope(riQty);
        ValueConverter.aopd(riPrice);

        ValueConverter.aopf(riDiscount);
        ValueConverter.aopg(riDiscPrice);
        ValueConverter.aopd(riLineNo);
        ValueConverter.aoph(sDiscPrice);
        ValueConverter.aopf(sAmount);
        ValueConverter.aope(sTagNo);
        ValueConverter.aopf(gcServingDateTime);
        ValueConverter.aopg(gcAdditionalQty);

        ValueConverter.aoph(coLineNo);

        if (mode == ValueConverter.EditMode.AddNew)
        {
            ValueConverter.aopd(deTran);
        }
        else
        {
            ValueConverter.aopc(deTran);
        }

        // Binds the freshly created orderTable. Any rows from the previous document are gone.
        this.gridControl1.DataSource = this.orderTable;
        this.sQty.OptionsColumn.AllowEdit = true;

        // Cleared only after every field has been filled, so the form starts out unmodified.
        hasChanges = false;

        gcAdditionalQty.Visible = AppSettings.aoma;
        sPrintKitchen.Visible = AppSettings.aomq;
        oCommand.Visible = AppSettings.aomr;

        gcKitchenPrintTime.Visible = AppSettings.aoms;

        gcNonPrint.Visible = AppSettings.aomt;
        gcBillPrint.Visible = AppSettings.aomt;

        // Called last, after the column visibility flags above have been applied.
        UpdateEditorVisibility(null, null);
    }

    /// <summary>
    /// readOnly sets most fields directly. The transaction number and date also require permission.
    /// The first two document types check one permission key and all others check a second key.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool denied = false;

        // Sales code
        if ((documentType.Equals(DocumentTypes.afzo)) || (documentType.Equals(DocumentTypes.afzp)))
        {
            denied = permissions.hel(StringTable.ains(1114981772), PermissionChecker.AccessLevel.eSalesClk, true);
        }
        else
        {
            denied = permissions.hel(StringTable.ains(1115469330), PermissionChecker.AccessLevel.eSalesClk, true);
        }

        // When hel returns true, the field is forced read-only whatever readOnly is.
        if (denied)
        {
            this.teTranNo.Properties.ReadOnly = true;
        }
        else
        {
            this.teTranNo.Properties.ReadOnly = readOnly;
        }

        // Override date
        // Sales code
        if ((documentType.Equals(DocumentTypes.afzo)) || (documentType.Equals(DocumentTypes.afzp)))
        {
            denied = permissions.hel(StringTable.ains(1114981772), PermissionChecker.AccessLevel.eDteOveride, true);
        }
        else
        {
            denied = permissions.hel(StringTable.ains(1115469330), PermissionChecker.AccessLevel.eDteOveride, true);
        }

        if (denied)
        {
            this.deTran.Properties.ReadOnly = true;
        }
        else
        {
            this.deTran.Properties.ReadOnly = readOnly;
        }

        this.lktCustomer.Properties.ReadOnly = readOnly;
        this.cbxCashier.Properties.ReadOnly = readOnly;
        this.teCashierName.Properties.ReadOnly = readOnly;
        this.cbxStatus.Properties.ReadOnly = readOnly;
        this.teNetAmount.Properties.ReadOnly = readOnly;
        // The service rate and serving option are read-only in every mode.
        this.teServiceRate.Properties.ReadOnly = true;
        this.teServiceCharge.Properties.ReadOnly = readOnly;
        this.teSubtotal.Properties.ReadOnly = readOnly;
        this.memRmk.Properties.ReadOnly = readOnly;
        this.cbxServingOption.Properties.ReadOnly = true;
        this.deDate.Properties.ReadOnly = readOnly;
        this.cbxOrderType.Properties.ReadOnly = readOnly;

        gridControl1.Enabled = (!readOnly);
        sbKitchen.Enabled = (!readOnly);
        sbApply.Enabled = (!readOnly);
        sbRemove.Enabled = (!readOnly);
    }

    /// <summary>
    /// Each AppSettings flag that is on makes its column always focusable and overrides allowFocus.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        this.coLineNo.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.aolt)
            this.sDiscPrice.OptionsColumn.AllowFocus = true;
        else
            this.sDiscPrice.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.aolu)
            this.sDiscount.OptionsColumn.AllowFocus = true;
        else
            this.sDiscount.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.aolv)
            this.sAmount.OptionsColumn.AllowFocus = true;
        else
            this.sAmount.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.aolw)
            this.sTagNo.OptionsColumn.AllowFocus = true;
        else
            this.sTagNo.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.aolx)
            this.gcAdditionalQty.OptionsColumn.AllowFocus = true;
        else
            this.gcAdditionalQty.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Only View moves to Edit. Every other mode is left unchanged, so repeated calls are harmless.
    /// </summary>
    private void SwitchToEditMode()
    {
        if (mode == ValueConverter.EditMode.View)
        {
            mode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Any open form whose Name matches must implement IRefreshable, or the cast throws
    /// InvalidCastException.
    /// </summary>
    private void RefreshOpenForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form frm = Application.OpenForms[i];
            if (frm.Name.Equals(StringTable.ains(1115469318)))
            {
                ((IRefreshable)frm).aofi();
            }

        }
    }

    /// <summary>
    /// documentNo always mirrors the number shown in teTranNo.
    /// </summary>
    private void AssignNewNumber()
    {
        this.teTranNo.Text = cacheStore.ReadValue();
        documentNo = this.teTranNo.Text;
    }

    private void AssignDefaultNumber()
    {
        this.teTranNo.Text = StringTable.ains(1114699045);
        documentNo = this.teTranNo.Text;
    }

    /// <summary>
    /// Recomputes net, tax and service totals from the bound rows. The service charge depends on
    /// the order type text.
    /// </summary>
    private void CalculateTotals()
    {
        DataTable table = (DataTable)this.gridControl1.DataSource;

        decimal netTotal = 0;
        decimal baseAmount = 0;
        decimal grandTotal = 0;
        decimal serviceTotal;
        serviceTotal = 0;
        decimal lineService;
        lineService = 0;
        decimal net;
        net = 0;
        decimal gross;
        decimal serviceCharge;

        // With no bound table, nothing changes, and the previous totals and fields stay as they
        // were.
        if (table == null)
        {
            return;
        }

        // The totals are zeroed before summing, so repeated calls never double-count.
        this.totalAmount = 0;
        this.totalTax = 0;

        foreach (DataRow row in table.Rows)
        {
            netTotal += ValueConverter.awct(row[StringTable.ains(1114637804)]);
            this.totalAmount += ValueConverter.awct(row[StringTable.ains(1114698715)]);
            this.totalTax += ValueConverter.awct(row[StringTable.ains(1115466156)]);

            gross = ValueConverter.awct(row[StringTable.ains(1114760759)]); //gross
            net = ValueConverter.awct(row[StringTable.ains(1114637804)]); // net
            // Each line's service amount comes from its net, its gross and a per-line flag. For
            // takeaway, these amounts are summed and displayed.
            lineService = priceCalculator.ure(net, gross, ValueConverter.awcr(row[StringTable.ains(1114887174)])); // svc.

            serviceTotal += lineService;
        }

        // Net is rounded to aoha digits, while service amounts and the subtotal use aohd digits.
        netTotal = Math.Round(netTotal, AppSettings.aoha);
        this.teNetAmount.EditValue = netTotal;
        this.teTotalAmount.EditValue = this.totalAmount;
        this.teTotalTax.EditValue = this.totalTax;

        baseAmount = netTotal;

        // Takeaway sets the rate to 0 and shows the summed per-line service, but the grand total
        // is the net amount alone.
        if (this.cbxOrderType.Text.Equals(StringTable.ains(1115022791))) // takeaway
        {
            this.teServiceRate.EditValue = 0m;
            this.teServiceCharge.EditValue = Math.Round(serviceTotal, AppSettings.aohd); // svc.

            grandTotal = baseAmount;
        }
        else if (this.cbxOrderType.Text.Equals(StringTable.ains(1114841010))) // delivery
        {
            if (discountMode == StringTable.ains(1114922723))
            {
                // Example with rate 10 and base 120.00: the charge base is 110.00, the charge is
                // 11.00 and the grand total is 131.00. Without this discount mode, the charge
                // would be 12.00.
                decimal chargeBase = Math.Round(0.9166666666666666666666666667m * baseAmount, AppSettings.aohd);
                serviceCharge = Math.Round((Convert.ToDecimal(this.teServiceRate.EditValue) / 100) * chargeBase, AppSettings.aohd);
            }
            else
            {
                // The rate is a percentage, for example rate 10 on 200.00 gives 20.00.
                serviceCharge = Math.Round((Convert.ToDecimal(this.teServiceRate.EditValue) / 100) * baseAmount, AppSettings.aohd);
            }

            this.teServiceCharge.EditValue = serviceCharge; // svc.

            grandTotal = baseAmount + Convert.ToDecimal(this.teServiceCharge.EditValue);
        }
        else // default dine in
        {
            // Any order type other than takeaway or delivery, including empty text, lands here.
            // Takeaway and dine-in both overwrite the rate with 0, so delivery uses whatever rate
            // is set afterwards.
            this.teServiceRate.EditValue = 0m;
            this.teServiceCharge.EditValue = 0m;

            grandTotal = baseAmount + Convert.ToDecimal(this.teServiceCharge.EditValue);
        }

        // AwayFromZero here differs from the banker's rounding the other Math.Round calls use. For
        // example, 2.345 becomes 2.35 here but 2.34 with the default.
        this.teSubtotal.EditValue = Math.Round(grandTotal, AppSettings.aohd, MidpointRounding.AwayFromZero);

        // Any recalculation while viewing switches the form to Edit and reapplies the buttons.
        SwitchToEditMode(); // edit data mode
    }

    private string accountCode;
    private string attachmentName;
    private string barcode;
    private string captionText;
    private string costCode;
    private decimal defaultPrice;
    private string detailCommand;
    private string documentKind;
    private decimal firstAmount;
    private decimal grandTotal;
    private bool isGridReady;
    private bool isLoaded;
    private string lastSearch;
    private int maxSequence;
    private string messageText;
    private string originalOwner;
    private decimal secondAmount;
}
