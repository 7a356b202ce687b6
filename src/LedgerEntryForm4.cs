/*
 * Provides a form for entering, editing and deleting a record that moves an amount from a source
 * account, with its center, currency and rate, to a target account with its own. editMode is set
 * by the constructors and changed by loads, saves, deletes and field edits. Through ApplyEditMode
 * it decides which buttons work, and it picks the branch SaveRecord and CancelOrDelete take.
 * FormLoad builds cacheStore, then either seeds a new number or loads a record through LoadRecord
 * and LoadDetail. Saves and deletes queue all their writes, journal lines included, into one
 * RecordWriter3 batch run by a single Execute; success audits, reloads and refreshes open list
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

/// <summary>
/// One instance handles one record at a time. After a save or delete, the New button can move it on
/// to another entry without reopening the form.
/// </summary>
public sealed class LedgerEntryForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// The service objects are created per form instance; queryRunner and appData both use
    /// ConfigValues.Session.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService appData;
    JournalWriter3 journalWriter;
    LookUpPopulator lookUpPopulator;
    /// <summary>
    /// Created in FormLoad rather than in a constructor, so it is null until the form has loaded;
    /// TakeNextNumber and CancelOrDelete rely on it.
    /// </summary>
    CacheEntryStore cacheStore;
    PermissionChecker permissionChecker;
    PriceCalculator3 priceCalculator;
    /// <summary>
    /// Fm02F20 is an unsaved new entry and Fm02F21 an editable saved record. Fm02F22 is a saved
    /// record just loaded, with Save disabled. Fm02F23 is the cleared, read-only state after a
    /// cancel or delete.
    /// </summary>
    ValueConverter.EditMode editMode;
    /// <summary>
    /// Amount the record held when last loaded, zero for a new entry. SaveRecord checks the source
    /// balance only against the increase over this value.
    /// </summary>
    decimal originalAmount = 0;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel headerPanel;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraEditors.LabelControl amountLabel;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.LabelControl fromAccountLabel;
    private DevExpress.XtraEditors.MemoEdit noteEdit;
    private DevExpress.XtraEditors.SearchLookUpEdit fromAccountLookUp;
    private DevExpress.XtraEditors.LabelControl fromRateLabel;
    private DevExpress.XtraEditors.LabelControl fromCurrencyLabel;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl numberLabel;
    private System.Windows.Forms.Panel infoPanel;
    private DevExpress.XtraEditors.LabelControl userLabel;
    private DevExpress.XtraEditors.LabelControl timeLabel;
    private DevExpress.XtraEditors.TextEdit timeEdit;
    private DevExpress.XtraEditors.TextEdit userEdit;
    private DevExpress.XtraEditors.TextEdit numberEdit;
    private DevExpress.XtraEditors.DateEdit dateEdit;
    private DevExpress.XtraEditors.ComboBoxEdit fromCurrencyCombo;
    private DevExpress.XtraEditors.TextEdit branchEdit;
    private DevExpress.XtraEditors.TextEdit fromRateEdit;
    private DevExpress.XtraEditors.LabelControl toAccountLabel;
    private DevExpress.XtraEditors.SearchLookUpEdit toAccountLookUp;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private DevExpress.XtraEditors.SimpleButton newButton;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.TextEdit detailKeyEdit;
    private DevExpress.XtraEditors.LabelControl toRateLabel;
    private DevExpress.XtraEditors.LabelControl toCurrencyLabel;
    private DevExpress.XtraEditors.ComboBoxEdit toCurrencyCombo;
    private DevExpress.XtraEditors.TextEdit toRateEdit;
    private System.Windows.Forms.Timer clockTimer;
    private DevExpress.XtraEditors.LabelControl branchLabel;
    private DevExpress.XtraEditors.TextEdit balanceEdit;
    private DevExpress.XtraEditors.LabelControl fromCenterLabel;
    private DevExpress.XtraEditors.LabelControl toCenterLabel;
    private DevExpress.XtraEditors.SearchLookUpEdit fromCenterLookUp;
    private DevExpress.XtraEditors.SearchLookUpEdit toCenterLookUp;

    /// <summary>
    /// Table names passed to RecordWriter3 and RecordExists. masterTable holds the source-side row
    /// and detailTable the target-side row. otherTable is only read, so that a new or changed
    /// number cannot reuse a number already present there.
    /// </summary>
    string masterTable = StringTable.ains(1114646049);
    string detailTable = StringTable.ains(1114646228);
    string otherTable = StringTable.ains(1114679925);
    /// <summary>
    /// Number the record is stored under, or for a new entry the placeholder text set by
    /// StartNewEntry. SaveRecord compares the edited number against it to detect a renumbering, and
    /// the update matches rows on it.
    /// </summary>
    string documentNumber = string.Empty;
    /// <summary>
    /// Handed to CacheEntryStore, the module-open check and the report dialog, and stored on the
    /// master row.
    /// </summary>
    string recordOwner = string.Empty;
    /// <summary>
    /// Titles read in ClearFields and put into the two center lookups as their starting values.
    /// </summary>
    string defaultFromValue = string.Empty;
    string defaultToValue = string.Empty;
    /// <summary>
    /// Filled through the out parameter of PermissionChecker.CheckPermission. It is then written to
    /// the master row when non-empty and passed to every audit entry.
    /// </summary>
    public string currentReference = string.Empty;

    /// <summary>
    /// Opens the form for a new entry. Only the mode and owner are set here; FormLoad later clears
    /// the fields and seeds the number through StartNewEntry.
    /// </summary>
    public LedgerEntryForm4(string owner)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        appData = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Fm02F20;
        recordOwner = owner;
        ApplyEditMode();
    }
    /// <summary>
    /// Opens a saved record. documentNumber is kept so that FormLoad can pass it to LoadRecord, and
    /// ApplyEditMode already puts it into the title.
    /// </summary>
    public LedgerEntryForm4(string number, string owner)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        appData = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Fm02F21;
        recordOwner = owner;
        documentNumber = number;
        ApplyEditMode();
    }

    /// <summary>
    /// Only changes recordOwner. cacheStore was built from the owner in FormLoad, so it keeps the
    /// earlier owner if this is called after loading.
    /// </summary>
    public void SetRecordOwner(string owner)
    {
        recordOwner = owner;
    }
    /// <summary>
    /// In the new-entry mode Delete works as a cancel and shows the refresh image and other text;
    /// in the saved modes it deletes. Fm02F22 differs from Fm02F21 only by disabling Save. Only
    /// Fm02F23 clears and locks the fields, and an unknown mode returns without touching the form.
    /// </summary>
    void ApplyEditMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.Fm02F20:
                newButton.Enabled = false;
                printButton.Enabled = false;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114648517), StringTable.ains(1114648368), string.Empty);
                deleteButton.Text = StringTable.ains(1114684971);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Fm02F21:
                newButton.Enabled = true;
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114648557), StringTable.ains(1114648368), documentNumber);
                deleteButton.Text = StringTable.ains(1114676945);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Fm02F22:
                newButton.Enabled = true;
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = false;
                deleteButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1114648557), StringTable.ains(1114648368), documentNumber);
                deleteButton.Text = StringTable.ains(1114676945);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Fm02F23:
                newButton.Enabled = true;
                printButton.Enabled = false;
                deleteButton.Enabled = false;
                saveButton.Enabled = false;
                deleteButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1114648517), StringTable.ains(1114648368), string.Empty);
                ClearFields();
                deleteButton.Text = StringTable.ains(1114684971);
                SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
            default:
                return;
        }
    }
    
    /// <summary>
    /// readOnly = True, to turn on read only mode
    /// </summary>
    /// <param name="readOnly"></param>
    void SetReadOnly(bool readOnly)
    {
        // Users who pass these HasAccess checks always get a locked number or date, whatever
        // readOnly says; everyone else follows the flag.
        if (permissionChecker.HasAccess(StringTable.ains(1114648420), PermissionChecker.AccessLevel.FStoreLogSA1, true) == true)
        {
            numberEdit.Properties.ReadOnly = true;
        }
        else
        {
            numberEdit.Properties.ReadOnly = readOnly;
        }
        if (permissionChecker.HasAccess(StringTable.ains(1114648420), PermissionChecker.AccessLevel.FStoreLogSA2, true) == true)
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }
        // The currency combos are never user-editable, because the account change handlers fill
        // them from the chosen account. The center lookups are not touched here, so they stay
        // editable even in the locked state.
        fromCurrencyCombo.Properties.ReadOnly = true;
        toCurrencyCombo.Properties.ReadOnly = true;
        fromRateEdit.Properties.ReadOnly = readOnly;
        toRateEdit.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        noteEdit.Properties.ReadOnly = readOnly;
        fromAccountLookUp.Properties.ReadOnly = readOnly;
        toAccountLookUp.Properties.ReadOnly = readOnly;
    }   

    /// <summary>
    /// Resets every editor to the blank state and reloads the lists behind the combos and lookups.
    /// LoadRecord therefore calls it first and assigns stored values afterwards. Resetting
    /// originalAmount to zero makes the next balance check cover the whole amount.
    /// </summary>
    void ClearFields()
    {
        numberEdit.Text = string.Empty;                           

        branchEdit.EditValue = AppSettings.OfficeCode;
        dateEdit.EditValue = DateTime.Now;
        fromCurrencyCombo.Text = string.Empty;
        toCurrencyCombo.Text = string.Empty;
        fromRateEdit.EditValue = 0m;
        toRateEdit.EditValue = 0m;            
        amountEdit.EditValue = 0m;
        fromCenterLookUp.EditValue = string.Empty;
        toCenterLookUp.EditValue = string.Empty;
        noteEdit.Text = string.Empty;
        userEdit.EditValue = PermissionChecker.ChildSettings;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        appData.FillCodeCombo(fromCurrencyCombo);
        appData.FillCodeCombo(toCurrencyCombo);
        // The two license levels named here fill the account lookups with the last flag false, and
        // every other level passes true. The account Enter handlers repeat the same choice.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F01 || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F00)
        {
            journalWriter.PopulateSearchLookUp(fromAccountLookUp, StringTable.ains(1114677748), true, false);
            journalWriter.PopulateSearchLookUp(toAccountLookUp, StringTable.ains(1114677748), true, false);
            journalWriter.SetupSearchLookUp(fromCenterLookUp);
            journalWriter.SetupSearchLookUp(toCenterLookUp);
        }
        else
        {
            journalWriter.PopulateSearchLookUp(fromAccountLookUp, StringTable.ains(1114677748), true, true);
            journalWriter.PopulateSearchLookUp(toAccountLookUp, StringTable.ains(1114677748), true, true);
            journalWriter.SetupSearchLookUp(fromCenterLookUp);
            journalWriter.SetupSearchLookUp(toCenterLookUp);
        }
        // A fresh LookUpPopulator replaces the one built in the constructor each time, before the
        // default center titles are read.
        lookUpPopulator = new LookUpPopulator();
        defaultFromValue = lookUpPopulator.GetTitle(StringTable.ains(1114648470));
        defaultToValue = lookUpPopulator.GetTitle(StringTable.ains(1114648509));
        // Accounts start empty while centers start at their default titles, so the user must pick
        // both accounts, but not the centers, before saving.
        fromAccountLookUp.EditValue = string.Empty;
        toAccountLookUp.EditValue = string.Empty;
        fromAccountLookUp.Properties.ShowClearButton = false;
        toAccountLookUp.Properties.ShowClearButton = false;
        fromCenterLookUp.EditValue = defaultFromValue;
        toCenterLookUp.EditValue = defaultToValue;

        ValueConverter.FormatRate(fromRateEdit);
        ValueConverter.FormatRate(toRateEdit);
        ValueConverter.FormatAmount(amountEdit, false);
        ValueConverter.FormatAmount(balanceEdit, true);             
        // The date editor gets the editor look only while a new entry is being created; every
        // other mode gets the button look.
        if (editMode == ValueConverter.EditMode.Fm02F20)
        {
            ValueConverter.ApplyEditorLook(dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(dateEdit);
        }
        originalAmount = 0;
    }

    /// <summary>
    /// Builds cacheStore from recordOwner, then follows the mode the constructor chose: seed a new
    /// entry, or load documentNumber. A load that finds the record switches the form to Fm02F22.
    /// </summary>
    private void FormLoad(object sender, EventArgs e)
    {            
        cacheStore = new CacheEntryStore(recordOwner);
        if (editMode == ValueConverter.EditMode.Fm02F20)
        {                
            StartNewEntry();
        }
        else if (editMode == ValueConverter.EditMode.Fm02F21)
        {
            LoadRecord(documentNumber);
        }

        // With foreign currency off, the currency and rate controls are hidden, but their values
        // are still saved and still feed the target amount.
        if (AppSettings.ForeignCurrencyEnabled == false)
        { 
            fromCurrencyCombo.Visible = false;
            fromRateEdit.Visible = false;
            fromCurrencyLabel.Visible = false;
            fromRateLabel.Visible = false;
            toCurrencyCombo.Visible = false;
            toRateEdit.Visible = false;
            toCurrencyLabel.Visible = false;
            toRateLabel.Visible = false;
        }
        
        // The balance box starts hidden and is shown only to users passing this HasAccess check.
        // FromAccountChanged fills it either way.
        balanceEdit.Visible = false;
        if (permissionChecker.HasAccess(StringTable.ains(1114646172), PermissionChecker.AccessLevel.FPurchAccess, false))
        {
            balanceEdit.Visible = true;
        }
                          
        ValueConverter.ApplyButtonLook(buttonPanel);
        ValueConverter.ApplyButtonLook(newButton);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(deleteButton);
        ValueConverter.ApplyButtonLook(printButton);
        ValueConverter.ApplyButtonLook(closeButton);
    }

    /// <summary>
    /// Called from every field change handler. Only a just-loaded record (Fm02F22) moves to
    /// Fm02F21, which re-enables Save; a new entry stays in Fm02F20. LoadRecord sets Fm02F22 only
    /// after all fields are filled, so the change events raised while filling do not flip it back.
    /// </summary>
    void SwitchToEditMode()
    {
        if (editMode == ValueConverter.EditMode.Fm02F22)
        {
            editMode = ValueConverter.EditMode.Fm02F21;
            ApplyEditMode();
        }            
    }

    /// <summary>
    /// Every open form whose Name equals the list form name reloads its grid, so an insert, update
    /// or delete shows up there. Any form with that name must be a PageListForm, or the cast
    /// throws.
    /// </summary>
    void RefreshListForms()
    {
        string formName = string.Empty;
        formName = StringTable.ains(1114648484);
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form f = Application.OpenForms[i];                
            if (f.Name.Equals(formName))
            {
                ((PageListForm)f).RefreshGrid();
            }
        }
    }

    /// <summary>
    /// Replaces the number with the value cacheStore holds and makes it documentNumber as well. The
    /// later documentNumber comparison in SaveRecord then sees no renumbering.
    /// </summary>
    void TakeNextNumber()
    {
        numberEdit.Text = cacheStore.ReadValue();
        documentNumber = numberEdit.Text;
    }

    /// <summary>
    /// Clears the form, then puts a fixed placeholder text into the number box and documentNumber.
    /// SaveRecord swaps in a cached number when the upper-cased text matches its marker string.
    /// </summary>
    void StartNewEntry()
    {
        ClearFields();         
        numberEdit.Text = StringTable.ains(1114699045);
        documentNumber = numberEdit.Text;
    }

    /// <summary>
    /// Cancel a new entry or delete the saved one
    /// </summary>
    /// <param name="confirm">true, confirm before cancelling or deleting</param>
    void CancelOrDelete(bool confirm)
    {
        // Deleting a saved record needs this permission, which also fills currentReference for the
        // audit entry; cancelling a new entry skips the check.
        if (editMode == ValueConverter.EditMode.Fm02F21 || editMode == ValueConverter.EditMode.Fm02F22)
        {
            if (permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.FPurchUpdatePO, true, out currentReference) == false)
            {
                return;
            }
        }
        string message = string.Empty;
        // Both variables hold the same trimmed number. tfrsCode keys the deletes, and wrtAppCode
        // goes into the prompt and back to cacheStore.
        string tfrsCode = numberEdit.Text.Trim();
        string wrtAppCode = numberEdit.Text.Trim();
        ValueConverter.SetProgress(0);
        if (confirm == true)
        {
            if (editMode == ValueConverter.EditMode.Fm02F20)
            {
                message = string.Format(StringTable.ains(1114647629), wrtAppCode);
            }
            else if (editMode == ValueConverter.EditMode.Fm02F21 || editMode == ValueConverter.EditMode.Fm02F22)
            {
                message = string.Format(StringTable.ains(1114647581), wrtAppCode);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // Cancelling a new entry writes no table rows. Unless the number equals the marker string,
        // it is handed to cacheStore.WriteValue; the form then moves to the cleared, locked state.
        if (editMode == ValueConverter.EditMode.Fm02F20)
        {
            ValueConverter.SetProgress(50);
            if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                cacheStore.WriteValue(wrtAppCode);
            }
            editMode = ValueConverter.EditMode.Fm02F23;
            ApplyEditMode();
            ValueConverter.SetProgress(100);
        }
        else if (editMode == ValueConverter.EditMode.Fm02F21 || editMode == ValueConverter.EditMode.Fm02F22)
        {
            // All three steps go into one batch and run together at Execute: the journal header
            // step for the number, then the detail rows, then the master row. The deletes match on
            // the number column.
            RecordWriter3 dbCmd = new RecordWriter3();
            string errMsg = string.Empty;
            ValueConverter.SetProgress(30);
            journalWriter.WriteHeader(tfrsCode, ref dbCmd);
            dbCmd.Begin(RecordWriter3.BatchAction.Delete, detailTable);
            dbCmd.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), tfrsCode, string.Empty);
            dbCmd.EndCommand();
            
            ValueConverter.SetProgress(60);
            dbCmd.Begin(RecordWriter3.BatchAction.Delete, masterTable);
            dbCmd.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), tfrsCode, string.Empty);
            dbCmd.EndCommand();

            // Execute returns 0 on success. Only then are the audit written, the list forms
            // refreshed, the number handed to cacheStore and the form cleared. Any other result
            // shows the error text and leaves the mode and fields as they were.
            int intVal = dbCmd.Execute(out errMsg);
            dbCmd = null;

            if (intVal == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.mmLog, StringTable.ains(1114648368), StringTable.ains(1114648343), string.Empty, tfrsCode, string.Empty, NoOpHelper.AuditSource.LDelete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, currentReference);
                RefreshListForms();
                if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    cacheStore.WriteValue(wrtAppCode);
                }
                editMode = ValueConverter.EditMode.Fm02F23;
                ApplyEditMode();
                ValueConverter.SetProgress(100);
                return;
            }
            else
            {
                message = StringTable.ains(1114701656) + errMsg;
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }            
    }

    void UpdateFromRateState()
    {
        // The rate is fixed when the currency matches AppSettings.LocalCurrency; any other currency needs
        // an editable rate.
        if (fromCurrencyCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            fromRateEdit.Enabled = false;
        }
        else
        {
            fromRateEdit.Enabled = true;
        }

    }

    /// <summary>
    /// Mirrors UpdateFromRateState for the target side: the target rate box is disabled only when
    /// the target currency equals AppSettings.LocalCurrency.
    /// </summary>
    void UpdateToRateState()
    {
        if (toCurrencyCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            toRateEdit.Enabled = false;
        }
        else
        {
            toRateEdit.Enabled = true;
        }
    }

    /// <summary>
    /// Always asks for confirmation first; FormClosingHandler is the only caller that cancels
    /// without asking.
    /// </summary>
    void DeleteButtonClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        CancelOrDelete(true);
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// While a new entry or an edited record is open, starting over is refused with a message. It
    /// proceeds only from Fm02F22 or Fm02F23. ClearFields runs twice on this path, once here and
    /// again inside StartNewEntry.
    /// </summary>
    void NewButtonClick(object sender, EventArgs e)
    {
        if (permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.FPurchDelete, true, out currentReference) == false)
        {
            return;
        }
        if (editMode == ValueConverter.EditMode.Fm02F21 || editMode == ValueConverter.EditMode.Fm02F20)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);                                                 
            return;
        }
        ClearFields();
        editMode = ValueConverter.EditMode.Fm02F20;
        ApplyEditMode();
        StartNewEntry();
    }

    /// <summary>
    /// A positive return from Query counts as failure and leaves the form cleared. With a row
    /// found, the master fields are filled, originalAmount is kept for the balance check, the
    /// detail row is read and the mode becomes Fm02F22. With no row, the form stays cleared in its
    /// current mode.
    /// </summary>
    void LoadRecord(string number)
    {            
        ClearFields();
        queryRunner.SetSql(StringTable.ains(1114647594));
        queryRunner.AddParameter(StringTable.ains(1114698231), number);
        DataTable mstRow = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref mstRow, true) > 0)
        {
            return;
        }
        if (mstRow != null && mstRow.Rows.Count > 0)
        {                
            numberEdit.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114679816)]);
            branchEdit.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114698511)]);
            fromAccountLookUp.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114681232)]);
            dateEdit.EditValue = ValueConverter.FromDbNull(mstRow.Rows[0][StringTable.ains(1114686090)]);
            // Assigned after the account, because FromAccountChanged overwrites the currency from
            // the account. The stored rate is set after the currency, so it wins over any rate a
            // currency change loads.
            fromCurrencyCombo.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114681173)]);
            fromRateEdit.EditValue = ValueConverter.ToDecimal(mstRow.Rows[0][StringTable.ains(1114698528)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(mstRow.Rows[0][StringTable.ains(1114698715)]);
            originalAmount = ValueConverter.ToDecimal(mstRow.Rows[0][StringTable.ains(1114698715)]);
            noteEdit.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114686122)]);
            fromCenterLookUp.EditValue = ValueConverter.ToText(mstRow.Rows[0][StringTable.ains(1114679984)]);
            LoadDetail(number);
            editMode = ValueConverter.EditMode.Fm02F22;
            ApplyEditMode();
        }            
    }

    /// <summary>
    /// Reads only the first detail row for the number. Its key goes into the hidden detailKeyEdit,
    /// which the update path uses to find the same row again. The target currency is set after the
    /// account so that it overrides the currency ToAccountChanged fills in.
    /// </summary>
    void LoadDetail(string number)
    {
        queryRunner.SetSql(StringTable.ains(1114645024));
        queryRunner.AddParameter(StringTable.ains(1114698231), number);
        DataTable dtlRow = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dtlRow, true) > 0)
        {
            return;
        }
        if (dtlRow != null)
        {
            detailKeyEdit.EditValue = ValueConverter.ToText(dtlRow.Rows[0][StringTable.ains(1114679833)]);
            toAccountLookUp.EditValue = ValueConverter.ToText(dtlRow.Rows[0][StringTable.ains(1114681232)]);
            toRateEdit.EditValue = ValueConverter.ToDecimal(dtlRow.Rows[0][StringTable.ains(1114698528)]);
            toCurrencyCombo.EditValue = ValueConverter.ToText(dtlRow.Rows[0][StringTable.ains(1114681173)]);
            toCenterLookUp.EditValue = ValueConverter.ToText(dtlRow.Rows[0][StringTable.ains(1114679984)]);
        }
        dtlRow = null;
    }

    /// <summary>
    /// Validates the form, then builds one RecordWriter3 batch. Fm02F20 inserts a master row, a
    /// detail row and two journal lines. Fm02F21 updates the master row by documentNumber and the
    /// detail row by its stored key, then queues the journal header step and new journal lines. Any
    /// other mode returns after validation without writing. Success reloads the record, informs the
    /// user, refreshes list forms and sets Fm02F22.
    /// </summary>
    void SaveRecord()
    {
        // Editing a saved record needs this permission, which also fills currentReference; new
        // entries skip the check.
        if (editMode == ValueConverter.EditMode.Fm02F21 && permissionChecker.CheckPermission(StringTable.ains(1114648420), PermissionChecker.AccessLevel.FStoreLogSA3, true, out currentReference) == false)
        {
            return;
        }
        // Runs for both modes; when it reports false, the save stops before any validation.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
        if (accessChecker.IsModuleOpen(masterTable, StringTable.ains(1114684745), StringTable.ains(1114687429), recordOwner) == false)
        {
            return;
        }

        string message = string.Empty;
        string errMsg = string.Empty;
        int i = -1;
        string number = numberEdit.Text.Trim();
        if (UiHelper.ValidateStartDate(dateEdit.DateTime, true, out errMsg) == false)
        {
            return;
        }
        // The checks run in field order and stop at the first failure, focusing the editor that
        // failed.
        if (numberEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            numberEdit.Focus();
            numberEdit.EditValue = number;
            return;
        }
        if (dateEdit.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return;
        }
        if (fromAccountLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114645526);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            fromAccountLookUp.Focus();
            return;
        }
        if (fromCenterLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114647703);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            fromCenterLookUp.Focus();
            return;
        }
        if (toCenterLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114647724);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            toCenterLookUp.Focus();
            return;
        }
        if (toAccountLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114647928);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            toAccountLookUp.Focus();
            return;
        }
        if (fromCurrencyCombo.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            fromCurrencyCombo.Focus();
            return;
        }

        // The amount is rounded only for these checks; the unrounded editor value is what gets
        // stored. With two rounding decimals, 0.004 rounds to 0.00 and is refused as not positive.
        decimal qty = Convert.ToDecimal(amountEdit.EditValue);
        qty = Math.Round(qty, AppSettings.MoneyRoundingDecimals);
        
        if (qty <= 0)
        {
            message = StringTable.ains(1114647829);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            amountEdit.Focus();
            return;
        }
        // Only an increase is checked against the source account's balance as of now. A record
        // loaded at 100 and raised to 150 needs a balance of at least 50. A new entry of 150 needs
        // 150, and lowering an amount to 80 skips the check.
        if (qty > originalAmount && journalWriter.ComputeBalanceForDate(DateTime.Now, Convert.ToString(fromAccountLookUp.EditValue)) < qty - originalAmount)
        {
            message = StringTable.ains(1114698479);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            amountEdit.Focus();
            return;
        }
        DateTime timeNow = DateTime.Now;
        ValueConverter.SetProgress(10);
        // The names looked up for the two currencies choose the conversion formula for the target
        // amount below.
        string appPrcMet = appData.GetCurrencyName(fromCurrencyCombo.Text);
        string appPrcMet2 = appData.GetCurrencyName(toCurrencyCombo.Text);
        // An empty center string is stored as a database null on both the master and detail rows.
        string fromCenter = fromCenterLookUp.EditValue.ToString();
        string toCenter = toCenterLookUp.EditValue.ToString();
        RecordWriter3 dbCmd;
        decimal targetAmount;
        string note;
        decimal debit, credit;
        int line;
        string warning;
        
        switch (editMode)
        {
            case ValueConverter.EditMode.Fm02F20:
                // The marker number is replaced by the next cached number before the duplicate
                // checks, so the checks test the number that will actually be stored.
                if (numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
                {
                    TakeNextNumber();
                    number = numberEdit.Text.Trim();
                }
                //check same data
                i = queryRunner.RecordExists(masterTable, StringTable.ains(1114679816), number);
                // RecordExists returning 1 means the number is already taken in masterTable. The
                // same number in otherTable is refused with the same message below.
                if (i == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numberEdit.Focus();
                    return;
                }
                //check other doc no
                i = queryRunner.RecordExists(otherTable, StringTable.ains(1114679816), number);
                if (i == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numberEdit.Focus();
                    return;
                }
                // The stored timestamp takes the day from dateEdit and the time of day from the
                // clock. A chosen day with the clock at 14:32:10 is stored as that day at
                // 14:32:10.
                int year = dateEdit.DateTime.Year;
                int month = dateEdit.DateTime.Month;
                int day = dateEdit.DateTime.Day;
                int hour = DateTime.Now.Hour;
                int minute = DateTime.Now.Minute;                    
                timeNow = new DateTime(year, month, day, hour, minute, DateTime.Now.Second);

                // The master insert writes the amount into two columns and records the user shown
                // in userEdit, DateTime.Now and the logged-in user id.
                dbCmd = new RecordWriter3();
                dbCmd.Begin(RecordWriter3.BatchAction.Insert, masterTable);
                dbCmd.SetValue(StringTable.ains(1114679816), number);
                dbCmd.SetValue(StringTable.ains(1114698511), branchEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114681232), fromAccountLookUp.EditValue);
                dbCmd.SetValue(StringTable.ains(1114686090), timeNow);
                if (!fromCenter.Equals(string.Empty))
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), fromCenter);
                }
                else
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), null);
                }
                dbCmd.SetValue(StringTable.ains(1114681173), fromCurrencyCombo.EditValue);
                dbCmd.SetValue(StringTable.ains(1114698528), fromRateEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114682231), recordOwner);
                dbCmd.SetValue(StringTable.ains(1114698715), amountEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114645807), amountEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114686122), amountEdit.EditValue == null ? null : noteEdit.EditValue.ToString());
                dbCmd.SetValue(StringTable.ains(1114698696), userEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114681700), DateTime.Now);
                dbCmd.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
                if (!string.IsNullOrEmpty(currentReference))
                {
                    dbCmd.SetValue(StringTable.ains(1114698643), currentReference);
                }
                dbCmd.EndCommand();
                ValueConverter.SetProgress(40);

                // The key joins the number, branch text and current tick count with a separator
                // and a suffix, so two saves under the same number get different keys.
                string detailKey = number + StringTable.ains(1114678098) + branchEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114698626);
                targetAmount = 0;
                // Amount 100, source rate 4, target rate 2: the first method gives round(100 / 4)
                // * 2 = 50, the second round(100 * 4) / 2 = 200. With an empty source method, the
                // target method alone gives 100 * 2 = 200, 100 / 2 = 50, or 100 unchanged. A
                // non-empty source method matching neither string leaves 0, as does any exception,
                // since the catch is empty.
                try
                {
                    if (appPrcMet.Equals(StringTable.ains(1114685032)))
                    {
                        targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / Convert.ToDecimal(fromRateEdit.EditValue), AppSettings.TotalRoundingDecimals) * Convert.ToDecimal(toRateEdit.EditValue);
                    }
                    else if (appPrcMet.Equals(StringTable.ains(1114687462)))
                    {
                        targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) * Convert.ToDecimal(fromRateEdit.EditValue), AppSettings.TotalRoundingDecimals) / Convert.ToDecimal(toRateEdit.EditValue);
                    }
                    else if (appPrcMet.Equals(string.Empty))
                    {
                        if (appPrcMet2.Equals(StringTable.ains(1114685032)))
                        {
                            targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) * Convert.ToDecimal(toRateEdit.EditValue), AppSettings.TotalRoundingDecimals);
                        }
                        else if (appPrcMet2.Equals(StringTable.ains(1114687462)))
                        {
                            targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / Convert.ToDecimal(toRateEdit.EditValue), AppSettings.TotalRoundingDecimals);
                        }
                        else
                        {
                            targetAmount = Convert.ToDecimal(amountEdit.EditValue);
                        }
                    }
                }
                catch (Exception)
                {
                }
                // The final rounding gives the stored target amount; with two decimals, 100 / 3 =
                // 33.333… becomes 33.33.
                targetAmount = Math.Round(targetAmount, AppSettings.MoneyRoundingDecimals);

                // The detail insert stores the new key, a fixed 1, the master number, the target
                // account and center, a true flag, the target currency and rate, and the converted
                // amount.
                dbCmd.Begin(RecordWriter3.BatchAction.Insert, detailTable);
                dbCmd.SetValue(StringTable.ains(1114679833), detailKey);
                dbCmd.SetValue(StringTable.ains(1114698683), 1);
                dbCmd.SetValue(StringTable.ains(1114679816), number);
                dbCmd.SetValue(StringTable.ains(1114681232), toAccountLookUp.EditValue);
                if (!toCenter.Equals(string.Empty))
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), toCenter);
                }
                else
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), null);
                }
                dbCmd.SetValue(StringTable.ains(1114681140), true);
                dbCmd.SetValue(StringTable.ains(1114681173), toCurrencyCombo.EditValue);
                dbCmd.SetValue(StringTable.ains(1114698528), toRateEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114698715), targetAmount);
                dbCmd.SetValue(StringTable.ains(1114681700), DateTime.Now);
                dbCmd.EndCommand();
                ValueConverter.SetProgress(70);
                // When the user typed a number instead of taking the cached one, documentNumber
                // still holds the placeholder. cacheStore then adds its own update command to the
                // same batch.
                if (!documentNumber.Equals(number))
                {
                    cacheStore.BuildUpdateCommand(documentNumber, number, ref dbCmd);
                }

                note = Convert.ToString(noteEdit.EditValue);
                if (Convert.ToDecimal(amountEdit.EditValue) > 0)
                {
                    line = 0;
                    debit = 0;
                    credit = Convert.ToDecimal(amountEdit.EditValue);
                    line++;
                    journalWriter.WriteRecord(line, number, StringTable.ains(1114674994), timeNow, StringTable.ains(1114679482), note, fromAccountLookUp.EditValue.ToString(), StringTable.ains(1114675130), debit, credit, Convert.ToString(branchEdit.EditValue), StringTable.ains(1114679479), 1m, JournalWriter3.SettingKeyFive, fromCenter, ref dbCmd);
                    debit = Convert.ToDecimal(amountEdit.EditValue);
                    credit = 0;
                    line++;
                    journalWriter.WriteRecord(line, number, StringTable.ains(1114674994), timeNow, StringTable.ains(1114679482), note, toAccountLookUp.EditValue.ToString(), StringTable.ains(1114675178), debit, credit, Convert.ToString(branchEdit.EditValue), StringTable.ains(1114679479), 1m, JournalWriter3.SettingKeyFive, toCenter, ref dbCmd);
                }
                
                // Everything queued above runs in this one Execute. On success, LoadRecord reloads
                // the stored row, which also refreshes originalAmount and the detail key for the
                // next edit.
                i = dbCmd.Execute(out errMsg);
                dbCmd = null;
                if (i == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.mmLog, StringTable.ains(1114648368), StringTable.ains(1114647860), string.Empty, number, fromAccountLookUp.EditValue.ToString(), NoOpHelper.AuditSource.LAdd, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, currentReference);
                    documentNumber = number;
                    LoadRecord(number);
                    ValueConverter.SetProgress(100);
                    message = string.Format(StringTable.ains(1114697822), number);
                    
                    // A non-empty warning from BuildYearWarning for the entry's timestamp is
                    // appended to the success message.
                    warning = appData.BuildYearWarning(timeNow);
                    if (warning != string.Empty)
                    {
                        message += warning;
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    editMode = ValueConverter.EditMode.Fm02F22;
                    ApplyEditMode();
                    RefreshListForms();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                else
                {
                    // A result of -2 sets editMode to Fm02F21 without calling ApplyEditMode, so
                    // the buttons keep their state but the next save takes the update branch.
                    // Other failures leave the mode unchanged.
                    if (i == -2)
                    {
                        editMode = ValueConverter.EditMode.Fm02F21;
                    }
                    message = string.Format(StringTable.ains(1114697835), number, errMsg);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case ValueConverter.EditMode.Fm02F21:
                // In edit mode the marker string is refused as a number; only new entries draw a
                // number from the cache.
                if (numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
                {
                    message = string.Format(StringTable.ains(1114697783), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numberEdit.Focus();
                    return;
                }
                //check cant update
                i = queryRunner.RecordExists(masterTable, StringTable.ains(1114679816), documentNumber);
                // If the stored record is no longer in masterTable, the save is abandoned and the
                // form is cleared and locked.
                if (i == 0)
                {
                    message = string.Format(StringTable.ains(1114697974), documentNumber);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    editMode = ValueConverter.EditMode.Fm02F23;
                    ApplyEditMode();
                    return;
                }
                //check cant update other doc no
                if (!number.Equals(documentNumber))
                {
                    // Reached only when the number was changed. The new number must be free in
                    // both masterTable and otherTable; keeping the number skips both checks.
                    i = queryRunner.RecordExists(masterTable, StringTable.ains(1114679816), number);
                    if (i == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), number);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        numberEdit.Focus();
                        return;
                    }
                    //check cant update other doc no
                    i = queryRunner.RecordExists(otherTable, StringTable.ains(1114679816), number);
                    if (i == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), number);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        numberEdit.Focus();
                        return;
                    }

                }
                // The update keeps the full date and time held by dateEdit, including its hour,
                // minute and second.
                year = dateEdit.DateTime.Year;
                month = dateEdit.DateTime.Month;
                day = dateEdit.DateTime.Day;
                hour = dateEdit.DateTime.Hour;
                minute = dateEdit.DateTime.Minute;
                timeNow = new DateTime(year, month, day, hour, minute, dateEdit.DateTime.Second);

                // The master update is matched on documentNumber, the number as loaded, so the
                // number column itself can change. It writes the user into a different column than
                // the insert and sets no logged-in user id.
                dbCmd = new RecordWriter3();
                dbCmd.Begin(RecordWriter3.BatchAction.Update, masterTable);
                dbCmd.SetValue(StringTable.ains(1114679816), number);
                dbCmd.SetValue(StringTable.ains(1114698511), branchEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114681232), fromAccountLookUp.EditValue);
                dbCmd.SetValue(StringTable.ains(1114686090), timeNow);
                if (!fromCenter.Equals(string.Empty))
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), fromCenter);
                }
                else
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), null);
                }
                dbCmd.SetValue(StringTable.ains(1114681173), fromCurrencyCombo.EditValue);
                dbCmd.SetValue(StringTable.ains(1114698528), fromRateEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114682231), recordOwner);
                dbCmd.SetValue(StringTable.ains(1114698715), amountEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114645807), amountEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114686122), noteEdit.EditValue.ToString());
                dbCmd.SetValue(StringTable.ains(1114698111), userEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114681700), DateTime.Now);
                if (!string.IsNullOrEmpty(currentReference))
                {
                    dbCmd.SetValue(StringTable.ains(1114698643), currentReference);
                }
                dbCmd.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNumber, string.Empty);
                dbCmd.EndCommand();
                ValueConverter.SetProgress(40);

                // The detail row is found by the key LoadDetail put into detailKeyEdit, not by
                // number, so a renumbered record still updates its own detail row.
                string savedDetailKey = detailKeyEdit.EditValue.ToString();
                targetAmount = 0;
                try
                {
                    if (appPrcMet.Equals(StringTable.ains(1114685032)))
                    {
                        // On update the intermediate rounding uses AppSettings.MoneyRoundingDecimals; on insert it
                        // uses AppSettings.TotalRoundingDecimals. The two paths can store different target amounts
                        // for the same input.
                        targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / Convert.ToDecimal(fromRateEdit.EditValue), AppSettings.MoneyRoundingDecimals) * Convert.ToDecimal(toRateEdit.EditValue);
                    }
                    else if (appPrcMet.Equals(StringTable.ains(1114687462)))
                    {
                        targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) * Convert.ToDecimal(fromRateEdit.EditValue), AppSettings.MoneyRoundingDecimals) / Convert.ToDecimal(toRateEdit.EditValue);
                    }
                    else if (appPrcMet.Equals(string.Empty))
                    {
                        if (appPrcMet2.Equals(StringTable.ains(1114685032)))
                        {
                            targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) * Convert.ToDecimal(toRateEdit.EditValue), AppSettings.MoneyRoundingDecimals);
                        }
                        else if (appPrcMet2.Equals(StringTable.ains(1114687462)))
                        {
                            targetAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / Convert.ToDecimal(toRateEdit.EditValue), AppSettings.MoneyRoundingDecimals);
                        }
                        else
                        {
                            targetAmount = Convert.ToDecimal(amountEdit.EditValue);
                        }
                    }
                }
                catch (Exception)
                {
                }
                targetAmount = Math.Round(targetAmount, AppSettings.MoneyRoundingDecimals);

                // The detail update rewrites the number column, so the detail row follows a
                // renumbered master.
                dbCmd.Begin(RecordWriter3.BatchAction.Update, detailTable);
                dbCmd.SetValue(StringTable.ains(1114679816), number);
                dbCmd.SetValue(StringTable.ains(1114698683), 1);
                dbCmd.SetValue(StringTable.ains(1114681232), toAccountLookUp.EditValue);
                dbCmd.SetValue(StringTable.ains(1114681173), toCurrencyCombo.EditValue);
                if (!toCenter.Equals(string.Empty))
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), toCenter);
                }
                else
                {
                    dbCmd.SetValue(StringTable.ains(1114679984), null);
                }
                dbCmd.SetValue(StringTable.ains(1114681140), true);
                dbCmd.SetValue(StringTable.ains(1114698528), toRateEdit.EditValue);
                dbCmd.SetValue(StringTable.ains(1114698715), targetAmount);
                dbCmd.SetValue(StringTable.ains(1114681700), DateTime.Now);
                dbCmd.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), savedDetailKey, string.Empty);
                dbCmd.EndCommand();
                ValueConverter.SetProgress(70);
                // A changed number also gets cacheStore's update command in the batch, as on
                // insert.
                if (!documentNumber.Equals(number))
                {
                    cacheStore.BuildUpdateCommand(documentNumber, number, ref dbCmd);
                }
                // The journal header step for the old number is queued before the new journal
                // lines. It is the same step the delete path runs first, and it executes inside
                // the same batch.
                journalWriter.WriteHeader(documentNumber, ref dbCmd);

                note = Convert.ToString(noteEdit.EditValue);
                if (Convert.ToDecimal(amountEdit.EditValue) > 0)
                {
                    line = 0;
                    debit = 0;
                    credit = Convert.ToDecimal(amountEdit.EditValue);
                    line++;
                    journalWriter.WriteRecord(line, number, StringTable.ains(1114674994), timeNow, StringTable.ains(1114679482), note, fromAccountLookUp.EditValue.ToString(), StringTable.ains(1114675130), debit, credit, Convert.ToString(branchEdit.EditValue), StringTable.ains(1114679479), 1m, JournalWriter3.SettingKeyFive, fromCenter, ref dbCmd);
                    debit = Convert.ToDecimal(amountEdit.EditValue);
                    credit = 0;
                    line++;
                    journalWriter.WriteRecord(line, number, StringTable.ains(1114674994), timeNow, StringTable.ains(1114679482), note, toAccountLookUp.EditValue.ToString(), StringTable.ains(1114675178), debit, credit, Convert.ToString(branchEdit.EditValue), StringTable.ains(1114679479), 1m, JournalWriter3.SettingKeyFive, toCenter, ref dbCmd);
                }

                i = dbCmd.Execute(out errMsg);
                dbCmd = null;
                // Success mirrors the insert branch. On failure the mode stays Fm02F21, so the
                // user can correct the fields and save again.
                if (i == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.mmLog, StringTable.ains(1114648368), StringTable.ains(1114648030), string.Empty, number, fromAccountLookUp.EditValue.ToString(), NoOpHelper.AuditSource.LEdit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, currentReference);
                    documentNumber = number;
                    LoadRecord(number);
                    ValueConverter.SetProgress(100);
                    message = string.Format(StringTable.ains(1114697822), number);
                    warning = appData.BuildYearWarning(timeNow);
                    if (warning != string.Empty)
                    {
                        message += warning;
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    editMode = ValueConverter.EditMode.Fm02F22;
                    ApplyEditMode();
                    RefreshListForms();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                else
                {
                    message = string.Format(StringTable.ains(1114697835), number, errMsg);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// While a new entry or an edited record is open, the user is asked before the form closes. Yes
    /// and Cancel both keep the form open. No closes it; for a new entry it first runs
    /// CancelOrDelete without a prompt, so the number goes back to cacheStore. An edited record
    /// closed with No keeps its stored values.
    /// </summary>
    void FormClosingHandler(object sender, FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Fm02F21 || editMode == ValueConverter.EditMode.Fm02F20)
        {
            DialogResult result = MessageBox.Show(string.Format(StringTable.ains(1114701815), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {                    
                e.Cancel = true;
                return;
            }
            else 
            {
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (result == DialogResult.No && (editMode == ValueConverter.EditMode.Fm02F20))
                {
                    CancelOrDelete(false);
                }
            }
        }
        ValueConverter.ShowStatus(UiHelper.EmptyText);           
    }
    /// <summary>
    /// A new source currency loads its exchange rate from appData, replacing any typed rate. The
    /// rate box is then enabled or disabled, and a loaded record is marked as edited.
    /// </summary>
    void FromCurrencyChanged(object sender, EventArgs e)
    {
        fromRateEdit.EditValue = appData.GetExchangeRate(fromCurrencyCombo.Text);
        UpdateFromRateState();
        SwitchToEditMode();
    }
    void ToCurrencyChanged(object sender, EventArgs e)
    {
        toRateEdit.EditValue = appData.GetExchangeRate(toCurrencyCombo.Text);
        UpdateToRateState();
        SwitchToEditMode();
    }
    /// <summary>
    /// The source account decides the source currency, and the amount label shows that currency.
    /// The balance is computed as of now, and only for a non-empty account, so clearing the account
    /// leaves the previous balance showing.
    /// </summary>
    private void FromAccountChanged(object sender, EventArgs e)
    {
        fromCurrencyCombo.EditValue = journalWriter.QueryFirstString(fromAccountLookUp.EditValue.ToString());
        amountLabel.Text = StringTable.ains(1114648006) + fromCurrencyCombo.Text + StringTable.ains(1114679228);
        if (!fromAccountLookUp.EditValue.ToString().Equals(string.Empty))
        {
            decimal balance = journalWriter.ComputeBalanceForDate(DateTime.Now, fromAccountLookUp.EditValue.ToString());
            balanceEdit.EditValue = balance;
        }
        SwitchToEditMode();
    }
    private void CloseButtonClick(object sender, EventArgs e)
    {
        this.Close();
    }
    private void SaveButtonClick(object sender, EventArgs e)
    {
        SaveRecord();
    }
    /// <summary>
    /// These plain change handlers only mark a loaded record as edited.
    /// </summary>
    private void NumberChanged(object sender, EventArgs e)
    {
        SwitchToEditMode();
    }
    private void DateChanged(object sender, EventArgs e)
    {
        SwitchToEditMode();
    }
    /// <summary>
    /// A rate of zero or below, including a null value, which Convert.ToDecimal turns into 0, is
    /// replaced by 1. The target-amount divisions therefore never see a zero source rate from this
    /// box. The replacement raises this event once more, where 1 passes.
    /// </summary>
    private void FromRateChanged(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(fromRateEdit.EditValue) <= 0)
        {
            fromRateEdit.EditValue = 1m;
        }
        SwitchToEditMode();
    }
    /// <summary>
    /// Only the target currency follows the target account; the balance box tracks the source side
    /// alone.
    /// </summary>
    private void ToAccountChanged(object sender, EventArgs e)
    {
        toCurrencyCombo.EditValue = journalWriter.QueryFirstString(toAccountLookUp.EditValue.ToString());
        SwitchToEditMode();
    }
    private void AmountChanged(object sender, EventArgs e)
    {
        SwitchToEditMode();
    }
    private void NoteChanged(object sender, EventArgs e)
    {
        SwitchToEditMode();
    }
    /// <summary>
    /// KeyPreview is set in InitializeComponent, so these shortcuts reach the form whichever editor
    /// has focus. Each one honours the Enabled state of its button. F11 moves focus to the note box
    /// before saving, so the editor being typed in gives up focus first.
    /// </summary>
    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.F9:
                if (newButton.Enabled == true)
                {
                    NewButtonClick(sender, e);
                }
                break;
            case Keys.F11:
                e.Handled = false;
                noteEdit.Focus();
                if (saveButton.Enabled == true)
                {
                    SaveButtonClick(sender, e);
                }
                break;
            case Keys.F12:
                e.Handled = false;
                if (deleteButton.Enabled == true)
                {
                    DeleteButtonClick(sender, e);
                }
                break;
            case Keys.P:
                if (e.Control == true && printButton.Enabled == true)
                {
                    PrintButtonClick(null, null);
                }
                break;
            case Keys.End:
                if (e.Control == true)
                {
                    CloseButtonClick(sender, e);
                }
                break;


        }
        // Return sends a key string through SendKeys after the shortcuts have been checked.
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }
    }
    /// <summary>
    /// Opens the report dialog for the trimmed number and the record owner. Ctrl+P calls it with
    /// null arguments, which it does not use.
    /// </summary>
    private void PrintButtonClick(object sender, EventArgs e)
    {
        ReportDialog dialog = new ReportDialog(numberEdit.Text.Trim(), recordOwner);
        dialog.SetFileName(StringTable.ains(1114700882));
        dialog.ShowDialog();
    }
    private void ToRateChanged(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(toRateEdit.EditValue) <= 0)
        {
            toRateEdit.EditValue = 1m;
        }
        SwitchToEditMode();
    }
    /// <summary>
    /// Runs every 1000 ms from the timer started in InitializeComponent and shows the current time
    /// in the disabled timeEdit.
    /// </summary>
    private void ClockTimerTick(object sender, EventArgs e)
    {
        timeEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }
    /// <summary>
    /// The field Enter handlers each put a status hint for the focused field into the status area.
    /// </summary>
    private void NumberEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }
    private void DateEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    /// <summary>
    /// The account list is reloaded each time the lookup gains focus, with the same license-level
    /// choice as ClearFields, so it reflects the data at that moment.
    /// </summary>
    private void FromAccountEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText30);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F01 || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F00)
        {
            journalWriter.PopulateSearchLookUp(fromAccountLookUp, StringTable.ains(1114677748), true, false);
        }
        else
        {
            journalWriter.PopulateSearchLookUp(fromAccountLookUp, StringTable.ains(1114677748), true, true);
        }
    }
    /// <summary>
    /// Same reload as FromAccountEnter, applied to the target account lookup.
    /// </summary>
    private void ToAccountEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText30);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F01 || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Fk03F00)
        {
            journalWriter.PopulateSearchLookUp(toAccountLookUp, StringTable.ains(1114677748), true, false);
        }
        else
        {
            journalWriter.PopulateSearchLookUp(toAccountLookUp, StringTable.ains(1114677748), true, true);
        }

    }
    private void AmountEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText31);
    }
    private void NoteEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    /// <summary>
    /// The button Enter handlers all clear the status text that the field Enter handlers set.
    /// </summary>
    private void NewButtonEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void SaveButtonEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void DeleteButtonEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void PrintButtonEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void CloseButtonEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    /// <summary>
    /// Disposes the designer container, which owns clockTimer, before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates the controls, lays them out in the header, info and button panels, and wires the
    /// events. The currency combos raise their handlers on SelectedIndexChanged; the other editors
    /// use EditValueChanged. detailKeyEdit is hidden and only carries the detail key. balanceEdit
    /// is read-only, and timeEdit, userEdit and branchEdit are disabled displays. clockTimer starts
    /// enabled at 1000 ms.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerEntryForm4));
        this.headerPanel = new System.Windows.Forms.Panel();
        this.toCenterLookUp = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.fromCenterLookUp = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.toCenterLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.toRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.toCurrencyLabel = new DevExpress.XtraEditors.LabelControl();
        this.toCurrencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.toRateEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailKeyEdit = new DevExpress.XtraEditors.TextEdit();
        this.toAccountLabel = new DevExpress.XtraEditors.LabelControl();
        this.toAccountLookUp = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.fromAccountLabel = new DevExpress.XtraEditors.LabelControl();
        this.noteEdit = new DevExpress.XtraEditors.MemoEdit();
        this.fromAccountLookUp = new DevExpress.XtraEditors.SearchLookUpEdit();
        this.fromRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.fromCurrencyLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.branchLabel = new DevExpress.XtraEditors.LabelControl();
        this.userLabel = new DevExpress.XtraEditors.LabelControl();
        this.timeLabel = new DevExpress.XtraEditors.LabelControl();
        this.timeEdit = new DevExpress.XtraEditors.TextEdit();
        this.userEdit = new DevExpress.XtraEditors.TextEdit();
        this.branchEdit = new DevExpress.XtraEditors.TextEdit();
        this.numberEdit = new DevExpress.XtraEditors.TextEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.fromCurrencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.fromRateEdit = new DevExpress.XtraEditors.TextEdit();
        this.fromCenterLabel = new DevExpress.XtraEditors.LabelControl();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.newButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.toCenterLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCenterLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toCurrencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toRateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailKeyEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toAccountLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromAccountLookUp.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCurrencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromRateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.toCenterLookUp);
        this.headerPanel.Controls.Add(this.fromCenterLookUp);
        this.headerPanel.Controls.Add(this.toCenterLabel);
        this.headerPanel.Controls.Add(this.balanceEdit);
        this.headerPanel.Controls.Add(this.toRateLabel);
        this.headerPanel.Controls.Add(this.toCurrencyLabel);
        this.headerPanel.Controls.Add(this.toCurrencyCombo);
        this.headerPanel.Controls.Add(this.toRateEdit);
        this.headerPanel.Controls.Add(this.detailKeyEdit);
        this.headerPanel.Controls.Add(this.toAccountLabel);
        this.headerPanel.Controls.Add(this.toAccountLookUp);
        this.headerPanel.Controls.Add(this.noteLabel);
        this.headerPanel.Controls.Add(this.amountLabel);
        this.headerPanel.Controls.Add(this.amountEdit);
        this.headerPanel.Controls.Add(this.fromAccountLabel);
        this.headerPanel.Controls.Add(this.noteEdit);
        this.headerPanel.Controls.Add(this.fromAccountLookUp);
        this.headerPanel.Controls.Add(this.fromRateLabel);
        this.headerPanel.Controls.Add(this.fromCurrencyLabel);
        this.headerPanel.Controls.Add(this.dateLabel);
        this.headerPanel.Controls.Add(this.numberLabel);
        this.headerPanel.Controls.Add(this.infoPanel);
        this.headerPanel.Controls.Add(this.numberEdit);
        this.headerPanel.Controls.Add(this.dateEdit);
        this.headerPanel.Controls.Add(this.fromCurrencyCombo);
        this.headerPanel.Controls.Add(this.fromRateEdit);
        this.headerPanel.Controls.Add(this.fromCenterLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringTable.ains(1114686948);
        this.headerPanel.Size = new System.Drawing.Size(748, 294);
        this.headerPanel.TabIndex = 0;
        // 
        // toCenterLookUp
        // 
        this.toCenterLookUp.Location = new System.Drawing.Point(107, 148);
        this.toCenterLookUp.Name = StringTable.ains(1114648052);
        this.toCenterLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toCenterLookUp.Properties.NullText = string.Empty;
        this.toCenterLookUp.Size = new System.Drawing.Size(191, 20);
        this.toCenterLookUp.TabIndex = 88;
        // 
        // fromCenterLookUp
        // 
        this.fromCenterLookUp.Location = new System.Drawing.Point(107, 96);
        this.fromCenterLookUp.Name = StringTable.ains(1114644486);
        this.fromCenterLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromCenterLookUp.Properties.NullText = string.Empty;
        this.fromCenterLookUp.Size = new System.Drawing.Size(191, 20);
        this.fromCenterLookUp.TabIndex = 87;
        // 
        // toCenterLabel
        // 
        this.toCenterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.toCenterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.toCenterLabel.Location = new System.Drawing.Point(12, 151);
        this.toCenterLabel.Name = StringTable.ains(1114685316);
        this.toCenterLabel.Size = new System.Drawing.Size(89, 13);
        this.toCenterLabel.TabIndex = 86;
        this.toCenterLabel.Text = StringTable.ains(1114644521);
        // 
        // balanceEdit
        // 
        this.balanceEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.balanceEdit.Location = new System.Drawing.Point(251, 70);
        this.balanceEdit.Name = StringTable.ains(1114700362);
        this.balanceEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.balanceEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.balanceEdit.Properties.Appearance.Options.UseBackColor = true;
        this.balanceEdit.Properties.Appearance.Options.UseFont = true;
        this.balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.balanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.balanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.balanceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.balanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.balanceEdit.Properties.ReadOnly = true;
        this.balanceEdit.Size = new System.Drawing.Size(145, 20);
        this.balanceEdit.TabIndex = 84;
        // 
        // toRateLabel
        // 
        this.toRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.toRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.toRateLabel.Location = new System.Drawing.Point(419, 127);
        this.toRateLabel.Name = StringTable.ains(1114700407);
        this.toRateLabel.Size = new System.Drawing.Size(33, 13);
        this.toRateLabel.TabIndex = 83;
        this.toRateLabel.Text = StringTable.ains(1114700387);
        // 
        // toCurrencyLabel
        // 
        this.toCurrencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.toCurrencyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.toCurrencyLabel.Location = new System.Drawing.Point(251, 127);
        this.toCurrencyLabel.Name = StringTable.ains(1114700304);
        this.toCurrencyLabel.Size = new System.Drawing.Size(63, 13);
        this.toCurrencyLabel.TabIndex = 82;
        this.toCurrencyLabel.Text = StringTable.ains(1114685307);
        // 
        // toCurrencyCombo
        // 
        this.toCurrencyCombo.Location = new System.Drawing.Point(317, 124);
        this.toCurrencyCombo.Name = StringTable.ains(1114700300);
        this.toCurrencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toCurrencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.toCurrencyCombo.Properties.ValidateOnEnterKey = true;
        this.toCurrencyCombo.Size = new System.Drawing.Size(96, 20);
        this.toCurrencyCombo.TabIndex = 7;
        this.toCurrencyCombo.SelectedIndexChanged += new System.EventHandler(this.ToCurrencyChanged);
        // 
        // toRateEdit
        // 
        this.toRateEdit.Location = new System.Drawing.Point(455, 124);
        this.toRateEdit.Name = StringTable.ains(1114700338);
        this.toRateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.toRateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.toRateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.toRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.toRateEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.toRateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.toRateEdit.Properties.ValidateOnEnterKey = true;
        this.toRateEdit.Size = new System.Drawing.Size(100, 20);
        this.toRateEdit.TabIndex = 8;
        this.toRateEdit.EditValueChanged += new System.EventHandler(this.ToRateChanged);
        // 
        // detailKeyEdit
        // 
        this.detailKeyEdit.Location = new System.Drawing.Point(107, 263);
        this.detailKeyEdit.Name = StringTable.ains(1114700359);
        this.detailKeyEdit.Properties.MaxLength = 46;
        this.detailKeyEdit.Properties.ValidateOnEnterKey = true;
        this.detailKeyEdit.Size = new System.Drawing.Size(354, 20);
        this.detailKeyEdit.TabIndex = 11;
        this.detailKeyEdit.Visible = false;
        // 
        // toAccountLabel
        // 
        this.toAccountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.toAccountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.toAccountLabel.Location = new System.Drawing.Point(7, 125);
        this.toAccountLabel.Name = StringTable.ains(1114676483);
        this.toAccountLabel.Size = new System.Drawing.Size(94, 13);
        this.toAccountLabel.TabIndex = 79;
        this.toAccountLabel.Text = StringTable.ains(1114647961);
        // 
        // toAccountLookUp
        // 
        this.toAccountLookUp.Location = new System.Drawing.Point(107, 122);
        this.toAccountLookUp.Name = StringTable.ains(1114647949);
        this.toAccountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toAccountLookUp.Properties.NullText = string.Empty;
        this.toAccountLookUp.Size = new System.Drawing.Size(129, 20);
        this.toAccountLookUp.TabIndex = 6;
        this.toAccountLookUp.EditValueChanged += new System.EventHandler(this.ToAccountChanged);
        this.toAccountLookUp.Enter += new System.EventHandler(this.ToAccountEnter);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.noteLabel.Location = new System.Drawing.Point(7, 222);
        this.noteLabel.Name = StringTable.ains(1114686650);
        this.noteLabel.Size = new System.Drawing.Size(94, 13);
        this.noteLabel.TabIndex = 60;
        this.noteLabel.Text = StringTable.ains(1114701240);
        // 
        // amountLabel
        // 
        this.amountLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.amountLabel.Location = new System.Drawing.Point(7, 185);
        this.amountLabel.Name = StringTable.ains(1114647984);
        this.amountLabel.Size = new System.Drawing.Size(94, 13);
        this.amountLabel.TabIndex = 77;
        this.amountLabel.Text = StringTable.ains(1114700767);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit.Location = new System.Drawing.Point(107, 180);
        this.amountEdit.Name = StringTable.ains(1114700750);
        this.amountEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        this.amountEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountEdit.Properties.Appearance.Options.UseBackColor = true;
        this.amountEdit.Properties.Appearance.Options.UseFont = true;
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Size = new System.Drawing.Size(191, 26);
        this.amountEdit.TabIndex = 9;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.AmountChanged);
        this.amountEdit.Enter += new System.EventHandler(this.AmountEnter);
        // 
        // fromAccountLabel
        // 
        this.fromAccountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromAccountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.fromAccountLabel.Location = new System.Drawing.Point(7, 73);
        this.fromAccountLabel.Name = StringTable.ains(1114676699);
        this.fromAccountLabel.Size = new System.Drawing.Size(94, 13);
        this.fromAccountLabel.TabIndex = 75;
        this.fromAccountLabel.Text = StringTable.ains(1114647982);
        // 
        // noteEdit
        // 
        this.noteEdit.Location = new System.Drawing.Point(107, 220);
        this.noteEdit.Name = StringTable.ains(1114701124);
        this.noteEdit.Properties.ValidateOnEnterKey = true;
        this.noteEdit.Size = new System.Drawing.Size(354, 37);
        this.noteEdit.TabIndex = 10;
        this.noteEdit.EditValueChanged += new System.EventHandler(this.NoteChanged);
        this.noteEdit.Enter += new System.EventHandler(this.NoteEnter);
        // 
        // fromAccountLookUp
        // 
        this.fromAccountLookUp.Location = new System.Drawing.Point(107, 70);
        this.fromAccountLookUp.Name = StringTable.ains(1114686837);
        this.fromAccountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromAccountLookUp.Properties.NullText = string.Empty;
        this.fromAccountLookUp.Size = new System.Drawing.Size(129, 20);
        this.fromAccountLookUp.TabIndex = 3;
        this.fromAccountLookUp.EditValueChanged += new System.EventHandler(this.FromAccountChanged);
        this.fromAccountLookUp.Enter += new System.EventHandler(this.FromAccountEnter);
        // 
        // fromRateLabel
        // 
        this.fromRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.fromRateLabel.Location = new System.Drawing.Point(419, 73);
        this.fromRateLabel.Name = StringTable.ains(1114700690);
        this.fromRateLabel.Size = new System.Drawing.Size(33, 13);
        this.fromRateLabel.TabIndex = 60;
        this.fromRateLabel.Text = StringTable.ains(1114700387);
        // 
        // fromCurrencyLabel
        // 
        this.fromCurrencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromCurrencyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.fromCurrencyLabel.Location = new System.Drawing.Point(251, 73);
        this.fromCurrencyLabel.Name = StringTable.ains(1114685248);
        this.fromCurrencyLabel.Size = new System.Drawing.Size(63, 13);
        this.fromCurrencyLabel.TabIndex = 59;
        this.fromCurrencyLabel.Text = StringTable.ains(1114685307);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.dateLabel.Location = new System.Drawing.Point(7, 36);
        this.dateLabel.Name = StringTable.ains(1114700685);
        this.dateLabel.Size = new System.Drawing.Size(94, 13);
        this.dateLabel.TabIndex = 56;
        this.dateLabel.Text = StringTable.ains(1114700721);
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.numberLabel.Location = new System.Drawing.Point(7, 12);
        this.numberLabel.Name = StringTable.ains(1114685097);
        this.numberLabel.Size = new System.Drawing.Size(94, 13);
        this.numberLabel.TabIndex = 55;
        this.numberLabel.Text = StringTable.ains(1114700705);
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.branchLabel);
        this.infoPanel.Controls.Add(this.userLabel);
        this.infoPanel.Controls.Add(this.timeLabel);
        this.infoPanel.Controls.Add(this.timeEdit);
        this.infoPanel.Controls.Add(this.userEdit);
        this.infoPanel.Controls.Add(this.branchEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(613, 0);
        this.infoPanel.Name = StringTable.ains(1114686880);
        this.infoPanel.Size = new System.Drawing.Size(135, 294);
        this.infoPanel.TabIndex = 11;
        // 
        // branchLabel
        // 
        this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.branchLabel.Location = new System.Drawing.Point(11, 59);
        this.branchLabel.Name = StringTable.ains(1114685154);
        this.branchLabel.Size = new System.Drawing.Size(47, 13);
        this.branchLabel.TabIndex = 70;
        this.branchLabel.Text = StringTable.ains(1114699862);
        // 
        // userLabel
        // 
        this.userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.userLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.userLabel.Location = new System.Drawing.Point(9, 35);
        this.userLabel.Name = StringTable.ains(1114699844);
        this.userLabel.Size = new System.Drawing.Size(49, 13);
        this.userLabel.TabIndex = 61;
        this.userLabel.Text = StringTable.ains(1114699881);
        // 
        // timeLabel
        // 
        this.timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.timeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.timeLabel.Location = new System.Drawing.Point(9, 12);
        this.timeLabel.Name = StringTable.ains(1114699878);
        this.timeLabel.Size = new System.Drawing.Size(49, 13);
        this.timeLabel.TabIndex = 60;
        this.timeLabel.Text = StringTable.ains(1114699787);
        // 
        // timeEdit
        // 
        this.timeEdit.Enabled = false;
        this.timeEdit.Location = new System.Drawing.Point(64, 9);
        this.timeEdit.Name = StringTable.ains(1114701154);
        this.timeEdit.Size = new System.Drawing.Size(63, 20);
        this.timeEdit.TabIndex = 21;
        this.timeEdit.TabStop = false;
        // 
        // userEdit
        // 
        this.userEdit.Enabled = false;
        this.userEdit.Location = new System.Drawing.Point(64, 32);
        this.userEdit.Name = StringTable.ains(1114701174);
        this.userEdit.Size = new System.Drawing.Size(63, 20);
        this.userEdit.TabIndex = 22;
        this.userEdit.TabStop = false;
        // 
        // branchEdit
        // 
        this.branchEdit.Enabled = false;
        this.branchEdit.Location = new System.Drawing.Point(64, 55);
        this.branchEdit.Name = StringTable.ains(1114700962);
        this.branchEdit.Size = new System.Drawing.Size(63, 20);
        this.branchEdit.TabIndex = 1;
        // 
        // numberEdit
        // 
        this.numberEdit.Location = new System.Drawing.Point(107, 9);
        this.numberEdit.Name = StringTable.ains(1114701069);
        this.numberEdit.Properties.MaxLength = 46;
        this.numberEdit.Properties.ValidateOnEnterKey = true;
        this.numberEdit.Size = new System.Drawing.Size(129, 20);
        this.numberEdit.TabIndex = 0;
        this.numberEdit.EditValueChanged += new System.EventHandler(this.NumberChanged);
        this.numberEdit.Enter += new System.EventHandler(this.NumberEnter);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(107, 33);
        this.dateEdit.Name = StringTable.ains(1114701085);
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 2;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.DateChanged);
        this.dateEdit.Enter += new System.EventHandler(this.DateEnter);
        // 
        // fromCurrencyCombo
        // 
        this.fromCurrencyCombo.Location = new System.Drawing.Point(320, 70);
        this.fromCurrencyCombo.Name = StringTable.ains(1114685293);
        this.fromCurrencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromCurrencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.fromCurrencyCombo.Properties.ValidateOnEnterKey = true;
        this.fromCurrencyCombo.Size = new System.Drawing.Size(96, 20);
        this.fromCurrencyCombo.TabIndex = 4;
        this.fromCurrencyCombo.SelectedIndexChanged += new System.EventHandler(this.FromCurrencyChanged);
        // 
        // fromRateEdit
        // 
        this.fromRateEdit.Location = new System.Drawing.Point(455, 70);
        this.fromRateEdit.Name = StringTable.ains(1114701136);
        this.fromRateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.fromRateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromRateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.fromRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.fromRateEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.fromRateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.fromRateEdit.Properties.ValidateOnEnterKey = true;
        this.fromRateEdit.Size = new System.Drawing.Size(100, 20);
        this.fromRateEdit.TabIndex = 5;
        this.fromRateEdit.EditValueChanged += new System.EventHandler(this.FromRateChanged);
        // 
        // fromCenterLabel
        // 
        this.fromCenterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromCenterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.fromCenterLabel.Location = new System.Drawing.Point(12, 99);
        this.fromCenterLabel.Name = StringTable.ains(1114684504);
        this.fromCenterLabel.Size = new System.Drawing.Size(89, 13);
        this.fromCenterLabel.TabIndex = 79;
        this.fromCenterLabel.Text = StringTable.ains(1114644521);
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.newButton);
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 310);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(748, 36);
        this.buttonPanel.TabIndex = 1;
        // 
        // newButton
        // 
        this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
        this.newButton.Location = new System.Drawing.Point(7, 6);
        this.newButton.Name = StringTable.ains(1114701279);
        this.newButton.Size = new System.Drawing.Size(84, 24);
        this.newButton.TabIndex = 0;
        this.newButton.Text = StringTable.ains(1114701263);
        this.newButton.Click += new System.EventHandler(this.NewButtonClick);
        this.newButton.Enter += new System.EventHandler(this.NewButtonEnter);
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.printButton.Location = new System.Drawing.Point(277, 6);
        this.printButton.Name = StringTable.ains(1114686761);
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 3;
        this.printButton.Text = StringTable.ains(1114686936);
        this.printButton.Click += new System.EventHandler(this.PrintButtonClick);
        this.printButton.Enter += new System.EventHandler(this.PrintButtonEnter);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.deleteButton.Location = new System.Drawing.Point(187, 6);
        this.deleteButton.Name = StringTable.ains(1114677093);
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 2;
        this.deleteButton.Text = StringTable.ains(1114684971);
        this.deleteButton.Click += new System.EventHandler(this.DeleteButtonClick);
        this.deleteButton.Enter += new System.EventHandler(this.DeleteButtonEnter);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(646, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 4;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(11, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.closeButton.Enter += new System.EventHandler(this.CloseButtonEnter);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.saveButton.Location = new System.Drawing.Point(97, 6);
        this.saveButton.Name = StringTable.ains(1114676547);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 1;
        this.saveButton.Text = StringTable.ains(1114676595);
        this.saveButton.Click += new System.EventHandler(this.SaveButtonClick);
        this.saveButton.Enter += new System.EventHandler(this.SaveButtonEnter);
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.ClockTimerTick);
        // 
        // LedgerEntryForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(748, 346);
        this.Controls.Add(this.buttonPanel);
        this.Controls.Add(this.headerPanel);
        this.KeyPreview = true;
        this.Name = StringTable.ains(1114647120);
        this.ShowInTaskbar = false;
        this.Text = StringTable.ains(1114647109);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingHandler);
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.toCenterLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCenterLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toCurrencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toRateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailKeyEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toAccountLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromAccountLookUp.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCurrencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromRateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
