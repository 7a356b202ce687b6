/*
 * A DevExpress form that edits one document of a given type in one of four modes (Insert, Update,
 * Delete, View). The constructors create per-form service objects bound to ConfigValues.Session,
 * set the mode, and let ApplyModeButtons set the buttons and title. Callers then use Reopen or
 * OpenForViewing, which run ApplyModeLayout. ApplyModeLayout first calls ResetForm to clear the
 * controls and rebuild the in-memory DataTables; then Insert fills a starting number, while Update
 * loads the document and unlocks editing. documentType decides which partner and account controls
 * show, which combo fills run, and which permission key governs read-only state; RecalculateTotal
 * sums the grid and drops Delete mode back to Update.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
 using DevExpress.Utils;
 using DevExpress.XtraEditors;
 using DevExpress.XtraEditors.Repository;
 using DevExpress.XtraGrid.Columns;
 using DevExpress.XtraGrid.Views.BandedGrid;
 using DevExpress.XtraGrid;
 using DevExpress.Utils.Menu;
 using DevExpress.XtraGrid.Views.Grid;
 using System.Threading;
using iResLib.Properties;
using System.ComponentModel;
using Ionic.Zip;

public sealed partial class EntryEditorForm2 : DevExpress.XtraEditors.XtraForm
{
    public string approvalReference = String.Empty;
    #region "Khai báo biến không dùng chung"
    private QueryRunner  dataGateway ;
    private AppDataService  auditTrail ;
    /// <summary>
    /// Replaced by a fresh instance on each ResetForm, which then uses it to fill the account
    /// lookup and, for PartnerAdjustment, to get that lookup's starting value.
    /// </summary>
    private JournalWriter3  lookupService ;
    /// <summary>
    /// Created with documentType, so the value it holds is per document type; LoadCurrentPath reads
    /// that value into the number field and currentCode.
    /// </summary>
    private CacheEntryStore  documentLock ;
    /// <summary>
    /// Among its other uses, ResetForm asks it for the database time when the date editor is
    /// read-only.
    /// </summary>
    private PriceCalculator3  amountCalculator ;
    private ItemLookup2  itemService ;
     #endregion

     #region "Khai báo biến dùng chung"
    /// <summary>
    /// Passed with currentCode to auditTrail.SaveHistory each time ResetForm runs outside loading.
    /// </summary>
    private string lockKey = StringTable.ains(1114747804);
    private string insertProcedure = StringTable.ains(1114747788);
    private string baseTitle = StringTable.ains(1114679925);

    /// <summary>
    /// Compared against the DocumentTypes constants throughout; a value matching none of them skips
    /// every type-specific branch, leaving titles, combo fills and partner control visibility as
    /// they were.
    /// </summary>
    private string documentType = String.Empty;
    /// <summary>
    /// Code of the document being edited: shown in the Update and Delete titles, passed to
    /// LoadDocument and SaveHistory, and overwritten by SetDefaultName or LoadCurrentPath.
    /// </summary>
    private string currentCode = String.Empty;
    private string savedType = String.Empty;
    private string channelText = String.Empty;
    private DataTable gridTable;
    private DataTable detailTable;
    private DataTable changeTable;
    private DataTable detailTable2;
    /// <summary>
    /// Set back to 0 whenever CreateMainTable rebuilds the grid table.
    /// </summary>
    private int maxSequence;
    private bool isLoaded;
    /// <summary>
    /// Reopen and OpenForViewing set this before ApplyModeLayout, so the ResetForm it triggers
    /// skips the SaveHistory call.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Sum of the grid's amount column, computed by RecalculateTotal.
    /// </summary>
    private decimal totalAmount;
    private int printCount;
    private PermissionChecker accessControl;
    /// <summary>
    /// Current edit mode; ApplyModeButtons, ApplyModeLayout and ResetForm all branch on it, so set
    /// it before calling them.
    /// </summary>
    private ValueConverter.EditMode closeMode;
    /// <summary>
    /// Cleared at the end of every ResetForm.
    /// </summary>
    private bool isDirty;
    /// <summary>
    /// Replaced by the date editor's value each time ResetForm runs.
    /// </summary>
    private DateTime savedDate = System.DateTime.Now;
    private string defaultUnit = String.Empty;
    private string lastMessage = String.Empty;
    /// <summary>
    /// Cleared by Reopen after its layout pass; set by OpenForViewing and GetOpenResult.
    /// </summary>
    private bool isOpenedByCode;
    private bool isCancelling;
    LineItem changeTracker = new LineItem();
    #endregion

    /// <summary>
    /// True from construction until Reopen or OpenForViewing clears it.
    /// </summary>
    private bool isInitializing = true;

    #region "Khai báo control"
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl topPanel;
    private System.Windows.Forms.Panel contentPanel;
    private DevExpress.XtraEditors.SimpleButton primaryButton;
    private DevExpress.XtraEditors.SimpleButton secondaryButton;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private DevExpress.XtraGrid.GridControl entryGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView entryGridView;
    private DevExpress.XtraEditors.DateEdit documentDate;
    private DevExpress.XtraEditors.TextEdit documentNumber;
    private DevExpress.XtraEditors.TextEdit dateEdit;
    private DevExpress.XtraEditors.TextEdit statusText;
    private DevExpress.XtraGrid.Columns.GridColumn columnCode;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn columnQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn columnPrice;
    private DevExpress.XtraGrid.Columns.GridColumn columnTotal;
    private DevExpress.XtraEditors.SimpleButton addButton2;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton removeButton;
    private DevExpress.XtraGrid.Columns.GridColumn columnNote;
    private DevExpress.XtraGrid.Columns.GridColumn columnUnit;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit photoBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameEditor;
    private DevExpress.XtraEditors.TextEdit referenceEdit;
    private DevExpress.XtraEditors.SimpleButton editButton2;
    private DevExpress.XtraGrid.Columns.GridColumn columnStatus;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel detailPanel;
    private DevExpress.XtraEditors.LabelControl productInfoLabel;
    private System.Windows.Forms.Panel summaryPanel;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl numberLabel;
    private DevExpress.XtraEditors.LabelControl referenceLabel;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraEditors.LabelControl totalLabel;
    private DevExpress.XtraEditors.TextEdit descriptionEdit;
    private DevExpress.XtraEditors.LabelControl remarkLabel;
    private DevExpress.XtraEditors.ComboBoxEdit typeComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox typeEditor;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit remarkEditor;
    private System.Windows.Forms.Panel filterPanel;
    private DevExpress.XtraGrid.Columns.GridColumn columnCategory;
    private DevExpress.XtraEditors.LabelControl partnerLabel;
    private DevExpress.XtraEditors.LookUpEdit accountLookUp;
    private DevExpress.XtraEditors.LabelControl channelLabel;
    private DevExpress.XtraEditors.ComboBoxEdit categoryComboBox;
    private DevExpress.XtraEditors.TextEdit amountText;
    private DevExpress.XtraEditors.LabelControl amountLabel;
    private System.Windows.Forms.Panel actionPanel;
    private DevExpress.XtraEditors.LabelControl channelHintLabel;
    private DevExpress.XtraEditors.LabelControl partnerHintLabel;
    private DevExpress.XtraEditors.ComboBoxEdit extraCombo;
    private DevExpress.XtraGrid.Columns.GridColumn columnDate;
    private DevExpress.XtraGrid.Columns.GridColumn columnDiscount;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditor;
    private DevExpress.XtraGrid.Columns.GridColumn columnTax;
    private DevExpress.XtraGrid.Columns.GridColumn columnBarcode;
    private DevExpress.XtraGrid.Columns.GridColumn columnSupplier;
    private DevExpress.XtraGrid.Columns.GridColumn columnLocation;
    #endregion

    /// <summary>
    /// Insert constructor: documentType is stored before ApplyModeButtons because that method uses
    /// it to pick the title; currentCode is still empty, matching the empty code that Insert passes
    /// to SetFormTitle.
    /// </summary>
    public EntryEditorForm2(string documentTypeKey)
    {
        documentType = documentTypeKey;
        InitializeComponent();
        this.closeMode = ValueConverter.EditMode.Insert;
        // Each form builds its own service objects bound to ConfigValues.Session.
        dataGateway = new QueryRunner(ConfigValues.Session);
        amountCalculator = new PriceCalculator3(ConfigValues.Session);
        documentLock = new CacheEntryStore(documentType);
        auditTrail = new AppDataService(ConfigValues.Session);
        itemService = new ItemLookup2(ConfigValues.Session);
        lookupService = new JournalWriter3();
        accessControl = new PermissionChecker();
        ApplyModeButtons();
        currentCode = String.Empty;
    }

    /// <summary>
    /// Edit constructor: currentCode is assigned before ApplyModeButtons, so the title set
    /// there shows the code.
    /// </summary>
    public EntryEditorForm2(string documentCode, string documentTypeKey)
    {
        InitializeComponent();
        documentType = documentTypeKey;
        // Update mode makes ApplyModeButtons enable the edit buttons and show the delete icon. It
        // also makes ApplyModeLayout later load currentCode through LoadDocument.
        this.closeMode = ValueConverter.EditMode.Update;
        dataGateway = new QueryRunner(ConfigValues.Session);
        amountCalculator = new PriceCalculator3(ConfigValues.Session);
        documentLock = new CacheEntryStore(documentType);
        auditTrail = new AppDataService(ConfigValues.Session);
        itemService = new ItemLookup2(ConfigValues.Session);
        lookupService = new JournalWriter3();
        accessControl = new PermissionChecker();
        currentCode = documentCode;
        ApplyModeButtons();
    }


    /// <summary>
    /// Setting isLoading first keeps the ResetForm inside ApplyModeLayout from calling SaveHistory.
    /// isOpenedByCode is cleared only after the layout pass, so during ApplyModeLayout it keeps its
    /// previous value.
    /// </summary>
    public void Reopen()
    {
        isInitializing = false;
        isLoading = true;

        ApplyModeLayout(null, null);
        isOpenedByCode = false;
    }

    /// <summary>
    /// Runs the same layout pass as Reopen, but isOpenedByCode and isCancelling are set first, so
    /// both already hold true while ApplyModeLayout runs.
    /// </summary>
    public void OpenForViewing()
    {
        isInitializing = false;
        isOpenedByCode = true;
        isCancelling = true;
        isLoading = true;

        ApplyModeLayout(null, null);
    }

    /// <summary>
    /// Forces Update mode and marks the form as opened by code, then returns TrySave's result with
    /// false as its first argument; the empty code assigned here is replaced by whatever TrySave
    /// writes to the out parameter.
    /// </summary>
    public int GetOpenResult(out string documentCode)
    {
        documentCode = String.Empty;
        this.closeMode = ValueConverter.EditMode.Update;
        isOpenedByCode = true;

        return TrySave(false, out documentCode);
    }

    /// <summary>
    /// Has the shape of an event handler, but the shown callers pass null for both arguments. It
    /// runs ResetForm first, so the mode-specific steps below act on freshly rebuilt tables and
    /// controls.
    /// </summary>
    private void ApplyModeLayout(object sender, EventArgs e)
    {
        ResetForm();

        // Groups A, B and C hide the partner and account controls and PartnerAdjustment shows
        // them; any other type keeps the visibility ResetForm left.
        if (documentType.Equals(DocumentTypes.KeyGroupA))
        {
            partnerLabel.Visible = false; accountLookUp.Visible = false; extraCombo.Visible = false; partnerHintLabel.Visible = false;
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
        {
            partnerLabel.Visible = false; accountLookUp.Visible = false; extraCombo.Visible = false; partnerHintLabel.Visible = false;
        }
        else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
        {
            partnerLabel.Visible = true; accountLookUp.Visible = true; extraCombo.Visible = true; partnerHintLabel.Visible = true;
        }

        // Only Insert and Update do extra work here; Delete and View keep the state ResetForm
        // produced. Update unlocks the editors after loading, so LoadDocument runs under whatever
        // read-only state was already in force.
        if (this.closeMode == ValueConverter.EditMode.Insert)
        {
            SetDefaultName();
        }
        else if (this.closeMode == ValueConverter.EditMode.Update)
        {
            LoadDocument(currentCode);
            ApplyReadOnly(false);
        }
        // Styling is applied on every layout pass, whatever the mode and document type.
        ValueConverter.ApplyButtonLook(topPanel);

        ValueConverter.ApplyButtonLook(editButton);
        ValueConverter.ApplyButtonLook(addButton);
        ValueConverter.ApplyButtonLook(primaryButton);
        ValueConverter.ApplyButtonLook(addButton2);
        ValueConverter.ApplyButtonLook(secondaryButton);
        ValueConverter.ApplyEditorLook(entryGridView);
        ValueConverter.ApplyStyle(columnCode);
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(columnQuantity);
        ValueConverter.ApplyStyle(columnPrice);
        ValueConverter.ApplyStyle(columnTotal);

        ValueConverter.ApplyStyle(columnBarcode);
        ValueConverter.ApplyStyle(columnSupplier);
        ValueConverter.ApplyStyle(columnLocation);

        ValueConverter.ApplyStyle(columnDiscount);

        ValueConverter.ApplyStyle(columnTax);
    }

    /// <summary>
    /// Builds the empty schema the grid is bound to: sixteen columns, three of them decimal and one
    /// DateTime. The rest are added by name only and so default to string. Rebuilding also restarts
    /// maxSequence at 0.
    /// </summary>
    private void CreateMainTable()
    {
        gridTable = null; // reset table
        gridTable = new DataTable(StringTable.ains(1114638785));
        gridTable.Columns.Add(StringTable.ains(1114679833));
        gridTable.Columns.Add(StringTable.ains(1114638846));
        gridTable.Columns.Add(StringTable.ains(1114769599));
        gridTable.Columns.Add(StringTable.ains(1114682231));
        gridTable.Columns.Add(StringTable.ains(1114698683));
        gridTable.Columns.Add(StringTable.ains(1114663675));
        gridTable.Columns.Add(StringTable.ains(1114645252));
        gridTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1114663655));
        gridTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1114663320));
        gridTable.Columns.Add(StringTable.ains(1114676363));
        gridTable.Columns.Add(StringTable.ains(1115415788));
        gridTable.Columns.Add(StringTable.ains(1114887458), typeof(System.DateTime));
        gridTable.Columns.Add(StringTable.ains(1114771203));
        maxSequence = 0; // gán giá trị
    }

    /// <summary>
    /// Six columns, the last one decimal; the table name and the first four column keys match the
    /// table that CreatePendingTable builds.
    /// </summary>
    private void CreateChangeTable()
    {
        changeTable = null; // reset table
        changeTable = new DataTable(StringTable.ains(1114796805));
        changeTable.Columns.Add(StringTable.ains(1114679833));
        changeTable.Columns.Add(StringTable.ains(1115393228));
        changeTable.Columns.Add(StringTable.ains(1114638846));
        changeTable.Columns.Add(StringTable.ains(1114663675));
        changeTable.Columns.Add(StringTable.ains(1115342924));
        changeTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Seven columns: the six of CreateChangeTable plus one string column inserted before the
    /// decimal one.
    /// </summary>
    private void CreatePendingTable()
    {
        detailTable = null; // reset table
        detailTable = new DataTable(StringTable.ains(1114796805));
        detailTable.Columns.Add(StringTable.ains(1114679833));
        detailTable.Columns.Add(StringTable.ains(1115393228));
        detailTable.Columns.Add(StringTable.ains(1114638846));
        detailTable.Columns.Add(StringTable.ains(1114663675));
        detailTable.Columns.Add(StringTable.ains(1115342924));
        detailTable.Columns.Add(StringTable.ains(1115378765));
        detailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Fourteen columns, four of them decimal. Several keys match the grid table's, including the
    /// amount column that RecalculateTotal sums.
    /// </summary>
    private void CreateDetailTable()
    {
        detailTable2 = null; // reset table
        detailTable2 = new DataTable(StringTable.ains(1115463161));
        detailTable2.Columns.Add(StringTable.ains(1114679833));
        detailTable2.Columns.Add(StringTable.ains(1115390203));
        detailTable2.Columns.Add(StringTable.ains(1114769599));
        detailTable2.Columns.Add(StringTable.ains(1114682231));
        detailTable2.Columns.Add(StringTable.ains(1114638846));
        detailTable2.Columns.Add(StringTable.ains(1114663675));
        detailTable2.Columns.Add(StringTable.ains(1114773296));
        detailTable2.Columns.Add(StringTable.ains(1114645252));
        detailTable2.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        detailTable2.Columns.Add(StringTable.ains(1114663655));
        detailTable2.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        detailTable2.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
        detailTable2.Columns.Add(StringTable.ains(1115463159));
        detailTable2.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
    }

    /// <summary>
    /// Sets button states, icon, title and primary button caption for closeMode. Insert and View
    /// pass mode 1 and an empty code to SetFormTitle; Update and Delete pass mode 2 and
    /// currentCode.
    /// </summary>
    private void ApplyModeButtons()
    {
        switch (closeMode)  // reset trạng thái của nút
        {
            case ValueConverter.EditMode.Insert:
                editButton.Enabled = false;
                addButton2.Enabled = false;
                primaryButton.Enabled = true;
                addButton.Enabled = true;
                editButton2.Enabled = false;
                primaryButton.Image = Resources.refresh_16;

                if (documentType.Equals(DocumentTypes.KeyGroupA))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527546), StringTable.ains(1115018295), String.Empty);
                }
                else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527521), StringTable.ains(1115018459), String.Empty);
                }
                else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527434), StringTable.ains(1115018491), String.Empty);
                }

                primaryButton.Text = StringTable.ains(1114684971);

                // Insert unlocks the editors here, in the constructor, so the permission checks in
                // ApplyReadOnly have set the date editor's read-only flag before the first
                // ResetForm reads it.
                ApplyReadOnly(false);
                break;
            // The Update and Delete cases differ only in addButton, which Delete disables.
            case ValueConverter.EditMode.Update:
                editButton.Enabled = true;
                addButton2.Enabled = true;
                primaryButton.Enabled = true;
                addButton.Enabled = true;
                primaryButton.Image = Resources.delete;

                if (documentType.Equals(DocumentTypes.KeyGroupA))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527475), StringTable.ains(1115018295), currentCode);
                }
                else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527643), StringTable.ains(1115018459), currentCode);
                }
                else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527621), StringTable.ains(1115018491), currentCode);
                }

                primaryButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.Delete:
                editButton.Enabled = true;
                addButton2.Enabled = true;
                primaryButton.Enabled = true;
                addButton.Enabled = false;
                primaryButton.Image = Resources.delete;

                if (documentType.Equals(DocumentTypes.KeyGroupA))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527475), StringTable.ains(1115018295), currentCode);
                }
                else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527643), StringTable.ains(1115018459), currentCode);
                }
                else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
                {
                    ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115527621), StringTable.ains(1115018491), currentCode);
                }

                primaryButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.View:
                editButton.Enabled = true;
                addButton2.Enabled = false;
                primaryButton.Enabled = false;
                addButton.Enabled = false;
                editButton2.Enabled = false;
                primaryButton.Image = Resources.refresh_16;

                if (documentType.Equals(DocumentTypes.KeyGroupA))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527546), StringTable.ains(1115018295), String.Empty);
                }
                else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
                {
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527521), StringTable.ains(1115018459), String.Empty);
                }
                else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
                {
                    // In View mode the PartnerAdjustment type uses the same title key as its Update and Delete
                    // cases, unlike the other two types.
                    ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115527621), StringTable.ains(1115018491), String.Empty);
                }
                // View resets the form here; unless isLoading is set, this reset also calls
                // SaveHistory. ApplyReadOnly(true) then locks the editors, subject to the
                // permission overrides in that method.
                ResetForm();
                primaryButton.Text = StringTable.ains(1114684971);
                ApplyReadOnly(true);  // khóa control khi click nút xem
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Refreshes the shared CacheHub instance; ResetForm calls this on every reset.
    /// </summary>
    private void ClearCaches()
    {
        CacheHub.GetInstance().Refresh();
    }

    /// <summary>
    /// Returns the form to an empty document for the current documentType and closeMode.
    /// </summary>
    private void ResetForm()
    {
        // Skipped while isLoading is set, which Reopen and OpenForViewing do. The call therefore
        // happens only on other paths, such as the View case of ApplyModeButtons.
        if (!isLoading)
        {
            auditTrail.SaveHistory(currentCode, lockKey, false, String.Empty, String.Empty);
        }

        printCount = 0;
        lookupService = new JournalWriter3();

        ClearCaches();
        documentNumber.Text = String.Empty;
        this.referenceEdit.EditValue = AppSettings.OfficeCode;
        // An editable date editor gets the local clock; a read-only one gets
        // amountCalculator.GetDatabaseTime instead.
        if (!this.documentDate.Properties.ReadOnly)
        {
            this.documentDate.EditValue = System.DateTime.Now;
        }
        else
        {
            this.documentDate.EditValue = amountCalculator.GetDatabaseTime();
        }
        descriptionEdit.Text = String.Empty;
        // Unbinding the grid here means nothing stays bound to the old table until the new
        // gridTable is bound further down.
        entryGrid.DataSource = null;
        this.statusText.EditValue = PermissionChecker.ChildSettings;
        photoBox.Image = null;
        this.amountText.EditValue = 0m;
        ValueConverter.FormatAmount(amountText, true);
        ValueConverter.FormatQuantity(columnPrice);
        ValueConverter.ApplyEditorLook(nameEditor);
        ValueConverter.ShowStatus(UiHelper.EmptyText);

        // Each group fills the type and category combos in its own way. For groups B and C, the
        // Restricted license level gets a different category fill than every other level.
        if (documentType.Equals(DocumentTypes.KeyGroupA))
        {
            auditTrail.FillByRole(typeComboBox, true);
            this.Text = StringTable.ains(1115018295);
            auditTrail.FillWithEnable(categoryComboBox, false);
            partnerLabel.Visible = false; accountLookUp.Visible = false;
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
        {
            auditTrail.FillByRole(typeComboBox, true);
            this.Text = StringTable.ains(1115527663);
            partnerLabel.Visible = false; accountLookUp.Visible = false;
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Restricted)
            {
                auditTrail.FillAndSetEnabled(categoryComboBox, false);
            }
            else
            {
                auditTrail.FillWithSelection(categoryComboBox, false);
            }                
        }
        else if (documentType.Equals(DocumentTypes.PartnerAdjustment))
        {
            auditTrail.FillByRole(typeComboBox, true);
            this.Text = StringTable.ains(1115018491);
            auditTrail.FillLflCombo(categoryComboBox, true);
            auditTrail.FillLfmWithBlank(extraCombo);
            this.accountLookUp.EditValue = lookupService.FindIisValue(StringTable.ains(1114688398));
            partnerLabel.Visible = true; accountLookUp.Visible = true;
        }            

        // The type combo is always read-only after a reset; its value is set to
        // AppSettings.OfficeCode further down.
        typeComboBox.Properties.ReadOnly = true;

        // Administrator and User pass false as the last flag of PopulateLookUpWithFlags; every
        // other level passes true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.User) // Nếu là adminisrator or user
        {
            lookupService.PopulateLookUpWithFlags(accountLookUp, String.Empty, true, false);
        }
        else
        {
            lookupService.PopulateLookUpWithFlags(accountLookUp, String.Empty, true, true);
        }

        // The tables are rebuilt before LoadSummaryRows runs and before the grid is rebound to
        // gridTable.
        CreateMainTable();
        CreatePendingTable();
        CreateChangeTable();
        LoadSummaryRows(null);
        // These capture the type, category and date as they stand after the combo fills, before
        // the values assigned to those controls further down.
        savedType = this.typeComboBox.Text;
        channelText = this.categoryComboBox.Text;
        savedDate = documentDate.DateTime; // gán ngày chứng từ
        detailPanel.Visible = AppSettings.ShowEntryPanel;
        ValueConverter.ApplyEditorLook(nameEditor);

        // Insert gives the date control the editor look; every other mode gives it the button
        // look.
        if (this.closeMode == ValueConverter.EditMode.Insert)
        {
            ValueConverter.ApplyEditorLook(documentDate);
        }
        else
        {
            ValueConverter.ApplyButtonLook(documentDate);
        }

        // Optional columns follow AppSettings flags; discount and tax share one flag, so they are
        // shown or hidden together.
        columnSupplier.Visible = AppSettings.ShowEntryColumn1;
        columnBarcode.Visible = AppSettings.ShowEntryColumn2;
        columnLocation.Visible = AppSettings.ShowEntryColumn3;
        columnDiscount.Visible = AppSettings.ShowEntryColumnPair;
        columnTax.Visible = AppSettings.ShowEntryColumnPair;
        codeColumn.OptionsColumn.AllowEdit = true;
        this.entryGrid.DataSource = this.gridTable;
        categoryComboBox.Enabled = true;
        accountLookUp.EditValue = String.Empty;
        typeComboBox.EditValue = AppSettings.OfficeCode;
        categoryComboBox.EditValue = String.Empty;

        // The category can be chosen only in Insert mode; the other three modes make it read-only.
        if (this.closeMode == ValueConverter.EditMode.Delete || this.closeMode == ValueConverter.EditMode.Update || this.closeMode == ValueConverter.EditMode.View)
        {
            categoryComboBox.Properties.ReadOnly = true;
        }
        else
        {
            categoryComboBox.Properties.ReadOnly = false;
        }

        isDirty = false;
    }

    /// <summary>
    /// Locks or unlocks the header editors, the grid and the remove button. Permission checks can
    /// force some editors read-only whatever the argument: with readOnly false and HasAccess
    /// returning true for EditDate, documentDate still ends up read-only.
    /// </summary>
    private void ApplyReadOnly(bool readOnly)
    {
        // vd stays empty for the PartnerAdjustment type, so the number and date checks are made against an
        // empty key for that type.
        string vd = String.Empty;

        if (documentType.Equals(DocumentTypes.KeyGroupA))
        {
            vd = StringTable.ains(1115527567);
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
        {
            vd = StringTable.ains(1115527603);
        }

        // A true result from HasAccess forces read-only; a false one lets the argument decide.
        if (accessControl.HasAccess(vd, PermissionChecker.AccessLevel.EditNumber, true))  // kiểm tra bảo mật cho control số phiếu
        {
            documentNumber.Properties.ReadOnly = true;
        }
        else
        {
            documentNumber.Properties.ReadOnly = readOnly;
        }

        if (accessControl.HasAccess(vd, PermissionChecker.AccessLevel.EditDate, true)) // kiểm tra bảo mật cho contron ngày chứng từ
        {
            documentDate.Properties.ReadOnly = true;
        }
        else
        {
            documentDate.Properties.ReadOnly = readOnly;
        }

        descriptionEdit.Properties.ReadOnly = readOnly; // diễn giải chung
        removeButton.Enabled = !readOnly;
        entryGrid.Enabled = !readOnly;

        // Every type other than KeyGroupA disables the number editor, regardless of readOnly and
        // permissions.
        if (!documentType.Equals(DocumentTypes.KeyGroupA))
        {
            documentNumber.Enabled = false;
        }

        // KeyGroupC documents outside Insert mode keep the grid, remove button and second edit
        // button disabled, overriding the readOnly argument.
        if (documentType.Equals(DocumentTypes.KeyGroupC) && this.closeMode != ValueConverter.EditMode.Insert)
        {
            entryGrid.Enabled = false;
            removeButton.Enabled = false;
            editButton2.Enabled = false;
        }

        // The account lookup is checked against its own permission key, with the View level and
        // false as the last flag, not against vd.
        if (accessControl.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.View, false))
        {
            accountLookUp.Properties.ReadOnly = true;
        }
        else
        {
            accountLookUp.Properties.ReadOnly = readOnly;
        }
    }

    private void ReservedHook(bool value)
    {
    }

    /// <summary>
    /// Leaves Delete mode whenever it is called, switching to Update and reapplying the buttons and
    /// title; other modes are left untouched.
    /// </summary>
    private void RevertToEditMode()
    {
        if (this.closeMode == ValueConverter.EditMode.Delete)
        {
            this.closeMode = ValueConverter.EditMode.Update;
            ApplyModeButtons();
        }
    }

    /// <summary>
    /// Closes no form: every open form whose Name matches one of three keys is cast to
    /// DocumentListForm and told to refresh its grid.
    /// </summary>
    private void CloseRelatedForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.ains(1115530845)) || form.Name.Equals(StringTable.ains(1115530821)) || form.Name.Equals(StringTable.ains(1115530863)))
            {
                ((DocumentListForm)form).RefreshGrid();
            }
        }            
    }

    /// <summary>
    /// Loads the stored value for this documentType from documentLock into the number field and
    /// mirrors it in currentCode.
    /// </summary>
    private void LoadCurrentPath()
    {
        documentNumber.Text = documentLock.ReadValue();
        currentCode = documentNumber.Text;
    }

    /// <summary>
    /// Insert mode's starting number: a fixed text put in the number field and copied into
    /// currentCode.
    /// </summary>
    private void SetDefaultName()
    {
        documentNumber.Text = StringTable.ains(1114699045);
        currentCode = documentNumber.Text;
    }

    /// <summary>
    /// Sums the amount column over every row of the grid's bound table, shows the sum in
    /// amountText, then drops any Delete mode back to Update. Example: two rows holding 10.5 and
    /// 4.5 give totalAmount 15. With no bound table, totalAmount becomes 0 and amountText keeps its
    /// old value.
    /// </summary>
    private void RecalculateTotal()
    {
        DataTable dt = (DataTable)entryGrid.DataSource;
        totalAmount = 0;
        if (dt == null)
        {
            return;
        }

        foreach (DataRow dr in dt.Rows)
        {
            totalAmount += ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]);
        }

        amountText.EditValue = totalAmount;
        RevertToEditMode();
    }

}
