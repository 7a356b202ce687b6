/*
 * Edits one balanced journal voucher: a header (code, date, type, branch) plus a grid of lines
 * bound to the in-memory entryTable. The constructors choose New or Edit mode; OnFormLoad then
 * either starts a blank entry or reads the stored lines through LoadEntry, and ApplyMode maps
 * editMode onto button states and the caption. Grid event handlers fill in each line's account
 * name, currency, rate and converted amount, and tag the line's row-state column. SaveEntry reads
 * those tags to queue insert, update or delete commands into one RecordWriter3 batch. editMode
 * moves to Saved after a successful save, back to Edit on any later change through MarkModified,
 * and to Empty after a delete or discard.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

// Voucher entry form
public sealed class EntryEditorForm : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner queryRunner;
	private AppDataService appDataService;
	private JournalWriter3 journalWriter;
	private LookUpPopulator lookUpPopulator;
	private PriceCalculator3 priceCalculator;
	private CacheEntryStore cacheStore;
	private PermissionChecker permissionChecker;
	/// <summary>
	/// Data source of entryGrid. CreateEntryTable replaces it with a new instance, so any reference
	/// taken before ClearForm or LoadEntry points at a discarded table.
	/// </summary>
	private DataTable entryTable;
	/// <summary>
	/// Highest line number seen in this table. LoadEntry raises it from the digits in each stored
	/// id, and every new grid row increments it and puts it into its temporary id so ids stay
	/// distinct. CreateEntryTable resets it to 0.
	/// </summary>
	private int maxLineNo;
	/// <summary>
	/// Raised by OnEntryInitNewRow while the grid's new-item row (negative handle) is being
	/// initialised, and lowered once a row is validated or a real row is initialised.
	/// </summary>
	private bool newRowPending;
	/// <summary>
	/// Drives ApplyMode and every branch of SaveEntry, DeleteEntry, OnNewClick and OnFormClosing.
	/// </summary>
	private ValueConverter.EditMode editMode;
	/// <summary>
	/// Set after every committed cell change; OnGridLeave recomputes totals once and clears it.
	/// </summary>
	private bool gridChanged;
	private IContainer components;
	private PanelControl buttonPanel;
	private Panel closePanel;
	private SimpleButton deleteButton;
	private SimpleButton closeButton;
	private SimpleButton saveButton;
	private GridView unusedView1;
	private GridView unusedView2;
	private TextEdit timeEdit;
	private TextEdit userEdit;
	private SimpleButton printButton;
	private SimpleButton newButton;
	private SimpleButton deleteRowButton;
	private Timer clockTimer;
	private Panel bottomPanel;
	private Panel totalsPanel;
	private Panel headerPanel;
	private Panel infoPanel;
	private LabelControl userLabel;
	private LabelControl timeLabel;
	private LabelControl dateLabel;
	private LabelControl codeLabel;
	private TextEdit codeEdit;
	private DateEdit dateEdit;
	private ComboBoxEdit typeCombo;
	private LabelControl typeLabel;
	private TextEdit noteEdit;
	private LabelControl noteLabel;
	private TextEdit creditTotalEdit;
	private TextEdit debitTotalEdit;
	private GridControl entryGrid;
	private GridView entryView;
	private GridColumn idColumn;
	private GridColumn rowStateColumn;
	private GridColumn lineNoColumn;
	private GridColumn accountColumn;
	private GridColumn accountNameColumn;
	private GridColumn debitColumn;
	private RepositoryItemTextEdit debitRepositoryEdit;
	private GridColumn creditColumn;
	private RepositoryItemTextEdit creditRepositoryEdit;
	private GridColumn rateColumn;
	private GridColumn currencyColumn;
	private RepositoryItemTextEdit rateRepositoryEdit;
	private GridColumn amountColumn;
	private CheckEdit showCurrencyCheck;
	private TextEdit branchEdit;
	private LabelControl branchLabel;
	private GridColumn descriptionColumn;
	private RepositoryItemSearchLookUpEdit accountLookUp;
	private GridView accountLookUpView;
	private GridColumn flagColumn;
	private GridColumn subAccountColumn;
	private GridView unusedView3;
	private RepositoryItemSearchLookUpEdit subAccountLookUp;
	private GridView subAccountLookUpView;
	/// <summary>
	/// Target table for every RecordWriter3 command, duplicate check and line query in this form.
	/// </summary>
	private string tableName = StringTable.Get(1114679925);
	/// <summary>
	/// Keys the CacheEntryStore created on load and is passed to the report dialog.
	/// </summary>
	private string documentType = StringTable.Get(1114638807);
	/// <summary>
	/// Status read from the stored lines. One particular value locks the form: LoadEntry disables
	/// editing, OnDeleteRowClick refuses, OnFormClosing skips the save prompt. ClearForm resets it,
	/// and every insert or update writes it into each line.
	/// </summary>
	private string entryStatus = string.Empty;
	/// <summary>
	/// Code the voucher is stored under. In Edit mode SaveEntry reads the stored lines by this
	/// value and runs the duplicate check only when the code box differs from it.
	/// </summary>
	private string currentCode = string.Empty;
	/// <summary>
	/// Default sub-account put into a line whose account takes sub-accounts and whose debit is
	/// above zero. ClearForm reloads it.
	/// </summary>
	private string debitSubAccountTitle = string.Empty;
	/// <summary>
	/// Same as the debit default, applied when the credit is above zero. It is checked after the
	/// debit, so it wins if both sides are positive.
	/// </summary>
	private string creditSubAccountTitle = string.Empty;
	/// <summary>
	/// Filled as an out value by PermissionChecker.HasAccess and passed into each audit entry
	/// written after a save or delete.
	/// </summary>
	public string authorizationNote = string.Empty;

	/// <summary>
	/// Creates the form for a new voucher. ApplyMode here only sets buttons and caption; the form's
	/// content is built in OnFormLoad.
	/// </summary>
	public EntryEditorForm()
	{
		InitializeComponent();
		editMode = ValueConverter.EditMode.New;
		queryRunner = new QueryRunner(ConfigValues.Session);
		appDataService = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		lookUpPopulator = new LookUpPopulator();
		permissionChecker = new PermissionChecker();
		currentCode = string.Empty;
		ApplyMode();
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}

	/// <summary>
	/// Opens an existing voucher: code becomes currentCode, which OnFormLoad passes to LoadEntry.
	/// </summary>
	public EntryEditorForm(string code)
	{
		InitializeComponent();
		editMode = ValueConverter.EditMode.Edit;
		queryRunner = new QueryRunner(ConfigValues.Session);
		appDataService = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		lookUpPopulator = new LookUpPopulator();
		permissionChecker = new PermissionChecker();
		currentCode = code;
		ApplyMode();
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		// cacheStore is created here, not in the constructors, so AssignNewCode and DeleteEntry
		// can only work once the form has loaded.
		cacheStore = new CacheEntryStore(documentType);
		if (editMode == ValueConverter.EditMode.New)
		{
			StartNewEntry();
		}
		else if (editMode == ValueConverter.EditMode.Edit)
		{
			LoadEntry(currentCode);
		}
		// The currency toggle stays visible only when multi-currency is enabled. LoadEntry may
		// still have shown the currency columns for rates other than 1.
		if (!AppSettings.MultiCurrencyEnabled)
		{
			showCurrencyCheck.Visible = false;
		}
		// The note box and label are hidden, though ClearForm and LoadEntry still write to it and
		// its changes still mark rows.
		noteEdit.Visible = false;
		noteLabel.Visible = false;
		ValueConverter.ApplySkin(buttonPanel);
		ValueConverter.ApplySkin(newButton);
		ValueConverter.ApplySkin(saveButton);
		ValueConverter.ApplySkin(deleteButton);
		ValueConverter.ApplySkin(printButton);
		ValueConverter.ApplySkin(closeButton);
		ValueConverter.ApplyGridStyle(entryView);
		ValueConverter.ApplyColumnStyle(lineNoColumn);
		ValueConverter.ApplyColumnStyle(accountColumn);
		ValueConverter.ApplyColumnStyle(accountNameColumn);
		ValueConverter.ApplyColumnStyle(descriptionColumn);
		ValueConverter.ApplyColumnStyle(debitColumn);
		ValueConverter.ApplyColumnStyle(creditColumn);
		ValueConverter.ApplyColumnStyle(currencyColumn);
		ValueConverter.ApplyColumnStyle(rateColumn);
		ValueConverter.ApplyColumnStyle(subAccountColumn);
	}

	/// <summary>
	/// Builds the grid's table schema. Columns added without a type hold strings. The four decimal
	/// columns are debit, credit, rate and converted amount, and the bool column is the sub-account
	/// flag, matching the FieldName values of the grid columns.
	/// </summary>
	private void CreateEntryTable()
	{
		entryTable = null;
		entryTable = new DataTable(StringTable.Get(1114638785));
		entryTable.Columns.Add(StringTable.Get(1114679833));
		entryTable.Columns.Add(StringTable.Get(1114638846));
		entryTable.Columns.Add(StringTable.Get(1114698683));
		entryTable.Columns.Add(StringTable.Get(1114681232));
		entryTable.Columns.Add(StringTable.Get(1114680661));
		entryTable.Columns.Add(StringTable.Get(1114680024));
		entryTable.Columns.Add(StringTable.Get(1114681173));
		entryTable.Columns.Add(StringTable.Get(1114680009), typeof(decimal));
		entryTable.Columns.Add(StringTable.Get(1114680005), typeof(decimal));
		entryTable.Columns.Add(StringTable.Get(1114680047), typeof(decimal));
		entryTable.Columns.Add(StringTable.Get(1114679962), typeof(decimal));
		entryTable.Columns.Add(StringTable.Get(1114638827), typeof(bool));
		entryTable.Columns.Add(StringTable.Get(1114638745));
		// Line numbering restarts with each new table.
		maxLineNo = 0;
	}

	/// <summary>
	/// Sets buttons, caption and editability for the current editMode. New turns the delete button
	/// into a discard (refresh image, other text). Saved differs from Edit only in disabling Save.
	/// Empty also clears the form and makes it read-only, leaving only New usable.
	/// </summary>
	private void ApplyMode()
	{
		switch (editMode)
		{
			case ValueConverter.EditMode.New:
				newButton.Enabled = false;
				printButton.Enabled = false;
				deleteButton.Enabled = true;
				saveButton.Enabled = true;
				deleteButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormCaption(this, 1, StringTable.Get(1114638731), StringTable.Get(1114679482), string.Empty);
				deleteButton.Text = StringTable.Get(1114684971);
				SetReadOnly(false);
				return;
			case ValueConverter.EditMode.Edit:
				newButton.Enabled = true;
				printButton.Enabled = true;
				deleteButton.Enabled = true;
				saveButton.Enabled = true;
				deleteButton.Image = iResLib.Properties.Resources.delete;
				ValueConverter.SetFormCaption(this, 2, StringTable.Get(1114638782), StringTable.Get(1114679482), currentCode);
				deleteButton.Text = StringTable.Get(1114676945);
				SetReadOnly(false);
				return;
			case ValueConverter.EditMode.Saved:
				newButton.Enabled = true;
				printButton.Enabled = true;
				deleteButton.Enabled = true;
				saveButton.Enabled = false;
				deleteButton.Image = iResLib.Properties.Resources.delete;
				ValueConverter.SetFormCaption(this, 2, StringTable.Get(1114638782), StringTable.Get(1114679482), currentCode);
				deleteButton.Text = StringTable.Get(1114676945);
				SetReadOnly(false);
				return;
			case ValueConverter.EditMode.Empty:
				newButton.Enabled = true;
				printButton.Enabled = false;
				deleteButton.Enabled = false;
				saveButton.Enabled = false;
				deleteButton.Image = iResLib.Properties.Resources.refresh_16;
				ValueConverter.SetFormCaption(this, 1, StringTable.Get(1114638731), StringTable.Get(1114679482), string.Empty);
				ClearForm();
				deleteButton.Text = StringTable.Get(1114684971);
				// Empty is the only mode that passes true. The other modes unlock the fields,
				// except where SetReadOnly's lock permissions hold them.
				SetReadOnly(true);
				ValueConverter.ShowHint(UiHelper.LocalizedText18);
				return;
		}
	}

	/// <summary>
	/// Resets the header to defaults, rebuilds entryTable and re-binds the grid, re-prepares the
	/// lookups and number formats, and clears gridChanged. The code and date writes raise their
	/// change handlers. MarkModified only acts in Saved mode, and the rows those handlers mark
	/// belong to the table about to be replaced.
	/// </summary>
	private void ClearForm()
	{
		branchEdit.EditValue = AppSettings.BranchCode;
		codeEdit.Text = string.Empty;
		dateEdit.EditValue = DateTime.Now;
		noteEdit.Text = string.Empty;
		// The grid is unbound before the table is rebuilt, so it never shows the old rows against
		// the new schema.
		entryGrid.DataSource = null;
		userEdit.EditValue = PermissionChecker.UserName;
		debitTotalEdit.EditValue = new decimal(0);
		creditTotalEdit.EditValue = new decimal(0);
		entryStatus = StringTable.Get(1114674962);
		ValueConverter.ShowHint(UiHelper.EmptyText);
		accountLookUp.ShowClearButton = false;
		journalWriter.SetupRepositorySearchLookUp(accountLookUp);
		appDataService.SetupSearchLookUp(subAccountLookUp);
		// A new LookUpPopulator is created so the default sub-account titles are re-read on every
		// clear.
		lookUpPopulator = new LookUpPopulator();
		debitSubAccountTitle = lookUpPopulator.GetTitle(StringTable.Get(1114638754));
		creditSubAccountTitle = lookUpPopulator.GetTitle(StringTable.Get(1114642004));
		CreateEntryTable();
		ValueConverter.SetupAmountEdit(debitRepositoryEdit);
		ValueConverter.SetupAmountEdit(creditRepositoryEdit);
		ValueConverter.SetupRateEdit(rateRepositoryEdit);
		ValueConverter.SetupAmountColumn(debitColumn);
		ValueConverter.SetupAmountColumn(creditColumn);
		ValueConverter.SetupAmountColumn(amountColumn);
		ValueConverter.SetupRateColumn(rateColumn);
		ValueConverter.SetupTotalEdit(debitTotalEdit, true);
		ValueConverter.SetupTotalEdit(creditTotalEdit, true);
		ValueConverter.SetupDateEdit(dateEdit);
		entryGrid.DataSource = entryTable;
		typeCombo.Properties.Items.Clear();
		typeCombo.Properties.Items.Add(StringTable.Get(1114679482));
		typeCombo.Properties.Items.Add(StringTable.Get(1114641991));
		typeCombo.EditValue = StringTable.Get(1114679482);
		showCurrencyCheck.Checked = false;
		// Setting Checked raises the change handler only when the value actually changes, so the
		// columns are hidden explicitly here.
		UpdateCurrencyColumns();
		gridChanged = false;
	}

	/// <summary>
	/// The code and date boxes become read-only whenever the user holds the LockCode or LockDate
	/// permission, whatever readOnly says. The note box, grid and row-delete button follow readOnly
	/// alone. The type combo is left to LoadEntry.
	/// </summary>
	private void SetReadOnly(bool readOnly)
	{
		if (permissionChecker.HasAccess(StringTable.Get(1114642025), PermissionChecker.AccessLevel.LockCode, true))
		{
			codeEdit.Properties.ReadOnly = true;
		}
		else
		{
			codeEdit.Properties.ReadOnly = readOnly;
		}
		if (permissionChecker.HasAccess(StringTable.Get(1114642025), PermissionChecker.AccessLevel.LockDate, true))
		{
			dateEdit.Properties.ReadOnly = true;
		}
		else
		{
			dateEdit.Properties.ReadOnly = readOnly;
		}
		noteEdit.Properties.ReadOnly = readOnly;
		entryGrid.Enabled = !readOnly;
		deleteRowButton.Enabled = !readOnly;
	}

	/// <summary>
	/// Only Saved falls back to Edit. New, Edit and Empty are left alone, so this method never
	/// makes an unsaved voucher look saved.
	/// </summary>
	private void MarkModified()
	{
		if (editMode == ValueConverter.EditMode.Saved)
		{
			editMode = ValueConverter.EditMode.Edit;
			ApplyMode();
		}
	}

	/// <summary>
	/// Refreshes each open form whose Name matches the key. Any form with that name must be a
	/// RefreshableForm2, or the cast throws.
	/// </summary>
	private void RefreshListForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.Get(1114642023)))
			{
				((RefreshableForm2)form).RefreshData();
			}
		}
	}

	/// <summary>
	/// Takes a fresh code from cacheStore. It is also stored in currentCode, which the later
	/// duplicate check compares against.
	/// </summary>
	private void AssignNewCode()
	{
		codeEdit.Text = cacheStore.ReadValue();
		currentCode = codeEdit.Text;
	}

	/// <summary>
	/// ClearForm runs first because it blanks the code box. The seeded code is then kept as
	/// currentCode.
	/// </summary>
	private void StartNewEntry()
	{
		ClearForm();
		codeEdit.Text = StringTable.Get(1114699045);
		currentCode = codeEdit.Text;
	}

	/// <summary>
	/// Sums the debit and credit columns over every row, with ToDecimal covering empty cells, then
	/// rounds each sum to AppSettings.DecimalPlaces. Math.Round on decimal rounds a midpoint to
	/// even: debits 10.005 and 2 give 12.005, shown as 12.00 at two places. SaveEntry's balance
	/// check reads these boxes, so it compares rounded sums.
	/// </summary>
	private void UpdateTotals()
	{
		DataTable dataTable = (DataTable)entryGrid.DataSource;
		decimal debitTotal = default(decimal);
		decimal creditTotal = default(decimal);
		if (dataTable == null)
		{
			// A null data source leaves the totals and mode unchanged.
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			debitTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114680009)]);
			creditTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114680005)]);
		}
		debitTotalEdit.EditValue = Math.Round(debitTotal, AppSettings.DecimalPlaces);
		creditTotalEdit.EditValue = Math.Round(creditTotal, AppSettings.DecimalPlaces);
		// Any total recomputation counts as an edit, so a saved voucher drops back to Edit.
		MarkModified();
	}

	/// <summary>
	/// Validates, then writes the voucher as one batch. In New mode every line is inserted. In Edit
	/// mode stored lines missing from the grid are deleted, and rows tagged as changed or new are
	/// updated or inserted. On success the voucher is reloaded, audited and set to Saved. Each
	/// check that fails shows a message or returns and leaves the mode unchanged.
	/// </summary>
	private void SaveEntry()
	{
		// The Modify permission is checked only for an existing voucher; a new one was already
		// gated by the Create permission in OnNewClick.
		if (editMode == ValueConverter.EditMode.Edit && !permissionChecker.HasAccess(StringTable.Get(1114642025), PermissionChecker.AccessLevel.Modify, true, out authorizationNote))
		{
			return;
		}
		// AccessChecker4 is a second gate for every save, in both modes.
		AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
		if (!accessChecker.IsAllowed())
		{
			return;
		}
		string message = string.Empty;
		string error = string.Empty;
		int result = -1;
		string code = codeEdit.Text.Trim();
		if (codeEdit.Text.Trim().Equals(string.Empty))
		{
			message = StringTable.Get(1114699216);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			codeEdit.Focus();
			codeEdit.EditValue = code;
			return;
		}
		if (dateEdit.EditValue == null)
		{
			message = StringTable.Get(1114699253);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			dateEdit.Focus();
			return;
		}
		DataTable entries = (DataTable)entryGrid.DataSource;
		if (entries == null)
		{
			message = StringTable.Get(1114641931);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (entries.Rows.Count == 0)
		{
			message = StringTable.Get(1114641931);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// The totals come from the boxes UpdateTotals last filled, not from the rows. Debit 100
		// against credit 100 passes; 100 against 99.99 is rejected.
		decimal debitTotal = Convert.ToDecimal(debitTotalEdit.EditValue);
		decimal creditTotal = Convert.ToDecimal(creditTotalEdit.EditValue);
		if (debitTotal != creditTotal)
		{
			message = StringTable.Get(1114641953);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// After the equality test both totals are equal, so this rejects a voucher whose totals
		// are both zero.
		if (debitTotal == decimal.Zero && creditTotal == decimal.Zero)
		{
			message = StringTable.Get(1114642152);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// Save time, passed to BuildYearWarning so the success message can carry a warning.
		DateTime savedAt = DateTime.Now;
		int progress = 0;
		ValueConverter.SetProgress(20);
		if (editMode == ValueConverter.EditMode.New)
		{
			// When the upper-cased code equals this key, a real code is taken from cacheStore
			// before the duplicate check.
			if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
			{
				AssignNewCode();
				code = codeEdit.Text.Trim();
			}
			// A result of 1 means a voucher with this code already exists, and the save stops.
			result = queryRunner.RecordExists(tableName, StringTable.Get(1114679816), code);
			if (result == 1)
			{
				message = string.Format(StringTable.Get(1114698582), code);
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				codeEdit.Focus();
				return;
			}
			// All inserts are queued into one writer and run by the single Execute call after the
			// loop.
			RecordWriter3 insertWriter = new RecordWriter3();
			foreach (DataRow row in entries.Rows)
			{
				string side = string.Empty;
				decimal debit = ValueConverter.ToDecimal(row[StringTable.Get(1114680009)]);
				decimal credit = ValueConverter.ToDecimal(row[StringTable.Get(1114680005)]);
				debit = Math.Round(debit, AppSettings.DecimalPlaces);
				credit = Math.Round(credit, AppSettings.DecimalPlaces);
				// The side marker takes the first value only when debit exceeds credit. Debit 0
				// with credit 50 takes the second, and so does an equal pair such as 50 and 50.
				if (debit > credit)
				{
					side = StringTable.Get(1114675178);
				}
				else
				{
					side = StringTable.Get(1114675130);
				}
				// The stored id is the voucher code followed by the row's id, which
				// OnEntryCellValueChanged built from a prefix, the tick count and maxLineNo.
				string lineId = code + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
				insertWriter.Begin(RecordWriter3.BatchAction.Insert, tableName);
				insertWriter.SetValue(StringTable.Get(1114679833), lineId);
				insertWriter.SetValue(StringTable.Get(1114676359), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
				insertWriter.SetValue(StringTable.Get(1114679816), code);
				insertWriter.SetValue(StringTable.Get(1114679866), entryStatus);
				insertWriter.SetValue(StringTable.Get(1114679850), dateEdit.EditValue);
				insertWriter.SetValue(StringTable.Get(1114676363), typeCombo.Text);
				insertWriter.SetValue(StringTable.Get(1114680024), ValueConverter.ToText(row[StringTable.Get(1114680024)]));
				insertWriter.SetValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
				insertWriter.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
				insertWriter.SetValue(StringTable.Get(1114680009), debit);
				insertWriter.SetValue(StringTable.Get(1114680005), credit);
				insertWriter.SetValue(StringTable.Get(1114680050), side);
				insertWriter.SetValue(StringTable.Get(1114680047), ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]));
				insertWriter.SetValue(StringTable.Get(1114679962), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
				insertWriter.SetValue(StringTable.Get(1114681140), ValueConverter.ToBool(row[StringTable.Get(1114638827)]));
				string subAccount = ValueConverter.ToText(row[StringTable.Get(1114638745)]);
				// An empty sub-account is stored as null, not as an empty string.
				if (!subAccount.Equals(string.Empty))
				{
					insertWriter.SetValue(StringTable.Get(1114679984), subAccount);
				}
				else
				{
					insertWriter.SetValue(StringTable.Get(1114679984), null);
				}
				insertWriter.SetValue(StringTable.Get(1114679959), branchEdit.EditValue);
				insertWriter.SetValue(StringTable.Get(1114679940), JournalWriter3.SettingKeyFive);
				insertWriter.AddCommand();
				progress++;
				ValueConverter.ReportProgress(entries.Rows.Count, progress, 20, 80);
			}
			// Execute returns 0 on success; any other result leaves an error text for the failure
			// message.
			result = insertWriter.Execute(out error);
			insertWriter = null;
			if (result == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Voucher, JournalWriter3.SettingKeyFive, StringTable.Get(1114642111), code, code, code, NoOpHelper.AuditSource.Insert, PermissionChecker.UserName, AppSettings.CompanyCode, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, authorizationNote);
				currentCode = code;
				// The reload runs while editMode is still New, so the change events it raises
				// cannot flip the mode. Saved is set only afterwards.
				LoadEntry(code);
				message = string.Format(StringTable.Get(1114697822), code);
				string warning = appDataService.BuildYearWarning(savedAt);
				if (warning != string.Empty)
				{
					message += warning;
				}
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				editMode = ValueConverter.EditMode.Saved;
				ApplyMode();
				RefreshListForms();
				ValueConverter.ShowHint(UiHelper.LocalizedText19);
				return;
			}
			// A result of -2 switches the form to Edit mode, so the next save takes the update
			// path instead of inserting again.
			if (result == -2)
			{
				editMode = ValueConverter.EditMode.Edit;
			}
			message = string.Format(StringTable.Get(1114697835), code, error);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (editMode == ValueConverter.EditMode.Edit)
		{
			ValueConverter.SetProgress(20);
			// The code key that New mode replaces through AssignNewCode is refused outright when
			// editing.
			if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
			{
				message = string.Format(StringTable.Get(1114697783), code);
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				codeEdit.Focus();
				return;
			}
			// The duplicate check runs only when the code box differs from the stored code.
			if (!code.Equals(currentCode))
			{
				result = queryRunner.RecordExists(tableName, StringTable.Get(1114679816), code);
				if (result == 1)
				{
					message = string.Format(StringTable.Get(1114698582), code);
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					codeEdit.Focus();
					return;
				}
			}
			RecordWriter3 writer = new RecordWriter3();
			// Reads the stored lines under currentCode, the old code, so a renamed voucher is
			// still matched against its stored rows.
			queryRunner.SetCommand(StringTable.Get(1114642083) + tableName + StringTable.Get(1114642255));
			queryRunner.AddParameter(StringTable.Get(1114698231), currentCode);
			DataTable existing = null;
			// A positive result from GetTable ends the save with no message and no writes.
			if (queryRunner.GetTable(StringTable.Get(1114678444), ref existing, true) > 0)
			{
				return;
			}
			progress = 0;
			if (existing != null)
			{
				// Each stored line whose id no longer appears in the grid's table is deleted.
				// Stored A, B, C against grid rows A and C queues one delete, for B.
				foreach (DataRow existingRow in existing.Rows)
				{
					string existingId = ValueConverter.ToText(existingRow[StringTable.Get(1114679833)]);
					if (ValueConverter.FindRowIndex(entries, StringTable.Get(1114679833), existingId) == -1)
					{
						writer.Begin(RecordWriter3.BatchAction.Delete, tableName);
						writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), existingId, string.Empty);
						writer.AddCommand();
						progress++;
						ValueConverter.ReportProgress(entries.Rows.Count, progress, 20, 20);
					}
				}
				progress = 0;
				// The row-state column picks the command: the changed tag gives an update by id,
				// the new tag gives an insert, and any other state, such as the loaded tag
				// LoadEntry sets, is skipped.
				foreach (DataRow row in entries.Rows)
				{
					string rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
					string side = string.Empty;
					decimal debit = ValueConverter.ToDecimal(row[StringTable.Get(1114680009)]);
					decimal credit = ValueConverter.ToDecimal(row[StringTable.Get(1114680005)]);
					debit = Math.Round(debit, AppSettings.DecimalPlaces);
					credit = Math.Round(credit, AppSettings.DecimalPlaces);
					if (debit > credit)
					{
						side = StringTable.Get(1114675178);
					}
					else
					{
						side = StringTable.Get(1114675130);
					}
					if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
					{
						writer.Begin(RecordWriter3.BatchAction.Update, tableName);
						writer.SetValue(StringTable.Get(1114679833), ValueConverter.ToText(row[StringTable.Get(1114679833)]));
						writer.SetValue(StringTable.Get(1114676359), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
						// Header values are copied into each updated line. This is why header
						// edits call MarkAllRowsChanged: every line must be rewritten.
						writer.SetValue(StringTable.Get(1114679816), code);
						writer.SetValue(StringTable.Get(1114679866), entryStatus);
						writer.SetValue(StringTable.Get(1114679850), dateEdit.EditValue);
						writer.SetValue(StringTable.Get(1114676363), typeCombo.Text);
						writer.SetValue(StringTable.Get(1114680024), ValueConverter.ToText(row[StringTable.Get(1114680024)]));
						writer.SetValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
						writer.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
						writer.SetValue(StringTable.Get(1114680009), debit);
						writer.SetValue(StringTable.Get(1114680005), credit);
						writer.SetValue(StringTable.Get(1114680050), side);
						writer.SetValue(StringTable.Get(1114680047), ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]));
						writer.SetValue(StringTable.Get(1114679962), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
						writer.SetValue(StringTable.Get(1114679959), branchEdit.EditValue);
						writer.SetValue(StringTable.Get(1114681140), ValueConverter.ToBool(row[StringTable.Get(1114638827)]));
						string subAccount = ValueConverter.ToText(row[StringTable.Get(1114638745)]);
						if (!subAccount.Equals(string.Empty))
						{
							writer.SetValue(StringTable.Get(1114679984), subAccount);
						}
						else
						{
							writer.SetValue(StringTable.Get(1114679984), null);
						}
						writer.SetValue(StringTable.Get(1114679940), JournalWriter3.SettingKeyFive);
						// The update is matched by the row's own id, which is written back
						// unchanged.
						writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
						writer.AddCommand();
					}
					else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
					{
						// New rows get the same code-prefixed id as in New mode.
						string lineId = code + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
						writer.Begin(RecordWriter3.BatchAction.Insert, tableName);
						writer.SetValue(StringTable.Get(1114679833), lineId);
						writer.SetValue(StringTable.Get(1114676359), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
						writer.SetValue(StringTable.Get(1114679816), code);
						writer.SetValue(StringTable.Get(1114679866), entryStatus);
						writer.SetValue(StringTable.Get(1114679850), dateEdit.EditValue);
						writer.SetValue(StringTable.Get(1114676363), typeCombo.Text);
						writer.SetValue(StringTable.Get(1114680024), ValueConverter.ToText(row[StringTable.Get(1114680024)]));
						writer.SetValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
						writer.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
						writer.SetValue(StringTable.Get(1114680009), debit);
						writer.SetValue(StringTable.Get(1114680005), credit);
						writer.SetValue(StringTable.Get(1114680050), side);
						writer.SetValue(StringTable.Get(1114680047), ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]));
						writer.SetValue(StringTable.Get(1114679962), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
						writer.SetValue(StringTable.Get(1114681140), ValueConverter.ToBool(row[StringTable.Get(1114638827)]));
						string subAccount = ValueConverter.ToText(row[StringTable.Get(1114638745)]);
						if (!subAccount.Equals(string.Empty))
						{
							writer.SetValue(StringTable.Get(1114679984), subAccount);
						}
						else
						{
							writer.SetValue(StringTable.Get(1114679984), null);
						}
						writer.SetValue(StringTable.Get(1114679959), branchEdit.EditValue);
						writer.SetValue(StringTable.Get(1114679940), JournalWriter3.SettingKeyFive);
						writer.AddCommand();
					}
					progress++;
					ValueConverter.ReportProgress(entries.Rows.Count, progress, 20, 80);
				}
				existing = null;
			}
			// The queued deletes, updates and inserts run together in this one call.
			result = writer.Execute(out error);
			writer = null;
			if (result == 0)
			{
				// The update audit passes empty strings where the insert audit passes the setting
				// key and the code.
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Voucher, string.Empty, StringTable.Get(1114642176), code, code, string.Empty, NoOpHelper.AuditSource.Update, PermissionChecker.UserName, AppSettings.CompanyCode, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, authorizationNote);
				currentCode = code;
				LoadEntry(code);
				message = string.Format(StringTable.Get(1114697822), code);
				string warning = appDataService.BuildYearWarning(savedAt);
				if (warning != string.Empty)
				{
					message += warning;
				}
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				editMode = ValueConverter.EditMode.Saved;
				ApplyMode();
				RefreshListForms();
				ValueConverter.ShowHint(UiHelper.LocalizedText19);
				ValueConverter.SetProgress(100);
				return;
			}
			message = string.Format(StringTable.Get(1114697835), code, error);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Rebuilds the form from the lines stored under code. The header fields and entryStatus come
	/// from the rows themselves, so with several rows the last one read wins. Every loaded row is
	/// tagged with the loaded state, which SaveEntry skips until an edit retags it. A positive
	/// GetTable result returns early and leaves the form as ClearForm left it.
	/// </summary>
	private void LoadEntry(string code)
	{
		DataTable table;
		int lineNo = 0;
		int foreignCount;
		string entryCode = string.Empty;
		string entryType = string.Empty;
		object entryDate;
		decimal rate;
		string note = string.Empty;
		entryDate = DateTime.Now;
		foreignCount = 0;
		// ClearForm runs first, so a failed query still leaves a blank form instead of stale data.
		ClearForm();
		queryRunner.SetCommand(StringTable.Get(1114642226));
		queryRunner.AddParameter(StringTable.Get(1114698231), code);
		table = null;
		if (queryRunner.GetTable(StringTable.Get(1114678444), ref table, true) > 0)
		{
			return;
		}
		// A second fresh table is filled here and bound only at the end, after all rows are added.
		CreateEntryTable();
		if (table != null)
		{
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow sourceRow = table.Rows[i];
				DataRow newRow = entryTable.NewRow();
				rate = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114680047)]);
				// The digits pulled from the stored id are used only to raise maxLineNo, so new
				// rows never reuse a loaded line number.
				lineNo = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(sourceRow[StringTable.Get(1114679833)])));
				entryStatus = ValueConverter.ToText(sourceRow[StringTable.Get(1114679866)]);
				newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114679833)]);
				newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				newRow[StringTable.Get(1114698683)] = ValueConverter.ToInt(sourceRow[StringTable.Get(1114698683)]);
				newRow[StringTable.Get(1114681232)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114681232)]);
				newRow[StringTable.Get(1114680661)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114680661)]);
				newRow[StringTable.Get(1114681173)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114681173)]);
				newRow[StringTable.Get(1114680009)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114680009)]);
				newRow[StringTable.Get(1114680005)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114680005)]);
				newRow[StringTable.Get(1114680047)] = rate;
				newRow[StringTable.Get(1114679962)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114679962)]);
				newRow[StringTable.Get(1114680024)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114680024)]);
				// The sub-account flag is kept only when the status equals this key; otherwise it
				// is loaded as false.
				if (entryStatus == StringTable.Get(1114674962))
				{
					newRow[StringTable.Get(1114638827)] = ValueConverter.ToBool(sourceRow[StringTable.Get(1114681140)]);
				}
				else
				{
					newRow[StringTable.Get(1114638827)] = false;
				}
				newRow[StringTable.Get(1114638745)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114679984)]);
				entryTable.Rows.Add(newRow);
				entryCode = ValueConverter.ToText(sourceRow[StringTable.Get(1114684745)]);
				entryType = ValueConverter.ToText(sourceRow[StringTable.Get(1114676363)]);
				entryDate = ValueConverter.ToDateValue(sourceRow[StringTable.Get(1114679850)]);
				branchEdit.EditValue = ValueConverter.ToText(sourceRow[StringTable.Get(1114679959)]);
				if (lineNo > maxLineNo)
				{
					maxLineNo = lineNo;
				}
				// Any rate other than 1 counts as foreign. Rates 1, 1 and 3.75 give a count of 1,
				// and the currency columns are shown.
				if (rate != decimal.One)
				{
					foreignCount++;
				}
			}
		}
		if (foreignCount > 0)
		{
			showCurrencyCheck.Checked = true;
			UpdateCurrencyColumns();
		}
		else
		{
			showCurrencyCheck.Checked = false;
			UpdateCurrencyColumns();
		}
		// The locking status hides the sub-account column and, further down, disables saving,
		// deleting, new and editing of the main columns and header.
		if (entryStatus == StringTable.Get(1114674994))
		{
			subAccountColumn.Visible = false;
		}
		else
		{
			subAccountColumn.Visible = true;
		}
		entryGrid.DataSource = entryTable;
		codeEdit.EditValue = entryCode;
		noteEdit.EditValue = note;
		typeCombo.EditValue = entryType;
		// With no rows, entryDate keeps the DateTime.Now set above.
		dateEdit.EditValue = Convert.ToDateTime(entryDate);
		// Totals are computed after binding, because UpdateTotals reads entryGrid.DataSource.
		UpdateTotals();
		if (entryStatus.Equals(StringTable.Get(1114674994)))
		{
			saveButton.Enabled = false;
			deleteRowButton.Enabled = false;
			deleteButton.Enabled = false;
			newButton.Enabled = false;
			accountColumn.OptionsColumn.AllowEdit = false;
			debitColumn.OptionsColumn.AllowEdit = false;
			creditColumn.OptionsColumn.AllowEdit = false;
			descriptionColumn.OptionsColumn.AllowEdit = false;
			codeEdit.Properties.ReadOnly = true;
			dateEdit.Properties.ReadOnly = true;
			noteEdit.Properties.ReadOnly = true;
			typeCombo.Properties.ReadOnly = true;
		}
		else
		{
			noteEdit.Properties.ReadOnly = false;
			typeCombo.Properties.ReadOnly = false;
		}
		table = null;
	}

	/// <summary>
	/// Tags every row not already marked new as changed, so the next save rewrites it with the
	/// current header values. New rows keep their tag so they are still inserted. Called by the
	/// code, date, note and type change handlers.
	/// </summary>
	private void MarkAllRowsChanged()
	{
		if (entryTable == null)
		{
			return;
		}
		foreach (DataRow row in entryTable.Rows)
		{
			if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
			{
				row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
			}
		}
		MarkModified();
	}

	/// <summary>
	/// Discards a new voucher or deletes a stored one. For a new voucher nothing is written: a code
	/// other than the key is handed to cacheStore.WriteValue and the form goes to Empty. For a
	/// stored voucher every line matching the trimmed code box is deleted in one command, audited,
	/// and the form goes to Empty. With confirm false, as called from OnFormClosing, no question is
	/// asked.
	/// </summary>
	private void DeleteEntry(bool confirm)
	{
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
		{
			// The Delete permission applies only to stored vouchers; discarding a new one needs no
			// permission.
			if (!permissionChecker.HasAccess(StringTable.Get(1114642025), PermissionChecker.AccessLevel.Delete, true, out authorizationNote))
			{
				return;
			}
		}
		string message = string.Empty;
		string code = codeEdit.Text.Trim();
		string displayCode = codeEdit.Text.Trim();
		ValueConverter.SetProgress(0);
		if (confirm)
		{
			if (editMode == ValueConverter.EditMode.New)
			{
				message = string.Format(StringTable.Get(1114701529), displayCode);
			}
			else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
			{
				message = string.Format(StringTable.Get(1114701536), displayCode);
			}
			// Answering No leaves the form and mode untouched.
			if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		if (editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.SetProgress(50);
			// The code is passed to cacheStore.WriteValue unless it is the key SaveEntry treats
			// specially.
			if (codeEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587))
			{
				cacheStore.WriteValue(displayCode);
			}
			editMode = ValueConverter.EditMode.Empty;
			ApplyMode();
			ValueConverter.SetProgress(100);
			return;
		}
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
		{
			ValueConverter.SetProgress(30);
			RecordWriter3 writer = new RecordWriter3();
			string error = string.Empty;
			writer.Begin(RecordWriter3.BatchAction.Delete, tableName);
			// Lines are matched by the code in the box, not by currentCode.
			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
			writer.AddCommand();
			ValueConverter.SetProgress(60);
			if (writer.Execute(out error) == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Voucher, JournalWriter3.SettingKeyFive, StringTable.Get(1114641557), string.Empty, code, string.Empty, NoOpHelper.AuditSource.Delete, PermissionChecker.UserName, AppSettings.CompanyCode, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, authorizationNote);
				RefreshListForms();
				if (codeEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587))
				{
					cacheStore.WriteValue(displayCode);
				}
				editMode = ValueConverter.EditMode.Empty;
				ApplyMode();
				ValueConverter.SetProgress(100);
				return;
			}
			// On failure the mode stays as it was, so the user can retry or keep editing.
			message = StringTable.Get(1114701656) + error;
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// The wait indicator stays up for the whole save, including its message boxes.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		ValueConverter.ShowWait();
		SaveEntry();
		ValueConverter.HideWait();
	}

	/// <summary>
	/// A new voucher can start only from Saved or Empty. In New or Edit mode the user is told to
	/// finish the current one first, and nothing changes. ApplyMode runs before StartNewEntry so
	/// the buttons match New mode before the code is seeded.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		if (!permissionChecker.HasAccess(StringTable.Get(1114642025), PermissionChecker.AccessLevel.Create, true, out authorizationNote))
		{
			return;
		}
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
		{
			MessageBox.Show(string.Format(StringTable.Get(1114701672), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}
		ClearForm();
		editMode = ValueConverter.EditMode.New;
		ApplyMode();
		StartNewEntry();
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		ValueConverter.ShowWait();
		DeleteEntry(true);
		ValueConverter.HideWait();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Acts on the first selected row. Any lookup failure, such as no selection or a null account,
	/// is swallowed and leaves account empty, which ends the method. After deletion the remaining
	/// rows are renumbered and totals recomputed. The removed id is then absent from the table, so
	/// SaveEntry's comparison queues a delete for its stored line.
	/// </summary>
	private void OnDeleteRowClick(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string account = string.Empty;
		try
		{
			rowHandle = entryView.GetSelectedRows()[0];
			account = entryView.GetRowCellValue(rowHandle, StringTable.Get(1114681232)).ToString();
		}
		catch (Exception)
		{
		}
		if (account.Equals(string.Empty))
		{
			return;
		}
		// Rows of a voucher with the locking status cannot be removed.
		if (entryStatus.Equals(StringTable.Get(1114674994)))
		{
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.Get(1114641592), account), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			entryView.DeleteRow(rowHandle);
			ValueConverter.RenumberRows((DataTable)entryGrid.DataSource);
			UpdateTotals();
		}
	}

	/// <summary>
	/// Follows the selected row's sub-account flag. If the flag is set, the column becomes
	/// editable. If not, it becomes read-only and the row's sub-account is cleared. Rows without an
	/// account, or lookups that fail, change nothing.
	/// </summary>
	private void OnEntrySelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string account = string.Empty;
		bool hasSubAccounts = false;
		try
		{
			rowHandle = entryView.GetSelectedRows()[0];
			account = entryView.GetRowCellValue(rowHandle, StringTable.Get(1114681232)).ToString();
			hasSubAccounts = Convert.ToBoolean(entryView.GetRowCellValue(rowHandle, StringTable.Get(1114638827)));
		}
		catch (Exception)
		{
		}
		if (account.Equals(string.Empty))
		{
			return;
		}
		if (hasSubAccounts)
		{
			subAccountColumn.OptionsColumn.ReadOnly = false;
			return;
		}
		subAccountColumn.OptionsColumn.ReadOnly = true;
		entryView.SetRowCellValue(rowHandle, StringTable.Get(1114638745), null);
	}

	/// <summary>
	/// Runs after a cell is committed and keeps the row consistent. Choosing an account on a row
	/// with no line number turns it into a new line: temporary id, next line number, zero amounts,
	/// the account's currency and rate. On an existing row, changing the account, amounts, rate or
	/// sub-account retags it as changed unless it is new. Every path ends by recomputing totals and
	/// setting gridChanged.
	/// </summary>
	private void OnEntryCellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		object value = e.Value;
		string rowState = string.Empty;
		int lineCount = 0;
		int lineNo = -1;
		try
		{
			// The row state is read before any writes, so the new-versus-changed decisions below
			// use the state as it was when the edit arrived.
			rowState = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
		}
		catch (Exception)
		{
		}
		if (e.Column.FieldName.Equals(StringTable.Get(1114681232)))
		{
			string accountName = journalWriter.FindIitValue(value.ToString());
			string currency = journalWriter.QueryFirstString(value.ToString());
			decimal rate = appDataService.GetExchangeRate(currency);
			bool hasSubAccounts = journalWriter.ContainsIiwKey(value.ToString());
			lineCount = ValueConverter.CountRows(entryTable);
			try
			{
				lineNo = Convert.ToInt32(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
			}
			catch (Exception)
			{
			}
			// A line number of 0 or less, or a failed read, marks a row that has no identity yet.
			if (lineNo <= 0)
			{
				// If maxLineNo is 3 and CountRows returns 3, the row gets line number 4 and an id
				// ending in 4.
				maxLineNo++;
				lineCount++;
				string lineId = StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + maxLineNo.ToString();
				// Only a row with no state is tagged new; a row already tagged keeps its tag.
				if (rowState.Equals(string.Empty))
				{
					entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
				}
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), lineId);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineCount);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680661), accountName);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680009), 0);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680005), 0);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114681173), currency);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680047), rate);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679962), 0);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638827), hasSubAccounts);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), null);
				if (hasSubAccounts)
				{
					subAccountColumn.OptionsColumn.ReadOnly = false;
				}
				else
				{
					subAccountColumn.OptionsColumn.ReadOnly = true;
				}
			}
			else
			{
				// On an existing row whose account takes sub-accounts, an empty sub-account gets
				// the debit default when debit is above zero, then the credit default when credit
				// is above zero.
				if (hasSubAccounts)
				{
					subAccountColumn.OptionsColumn.ReadOnly = false;
					if (string.IsNullOrEmpty(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638745)).ToString()))
					{
						if (Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680009))) > decimal.Zero)
						{
							entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), debitSubAccountTitle);
						}
						if (Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680005))) > decimal.Zero)
						{
							entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), creditSubAccountTitle);
						}
					}
				}
				else
				{
					subAccountColumn.OptionsColumn.ReadOnly = true;
				}
				if (!rowState.Equals(StringTable.Get(1114642196)))
				{
					entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.Get(1114680009)) || e.Column.FieldName.Equals(StringTable.Get(1114680005)))
		{
			try
			{
				string account = entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681232)).ToString();
				string subAccount = entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638745)).ToString();
				bool hasSubAccounts = (bool)entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638827));
				string currency = journalWriter.QueryFirstString(account);
				string currencyName = appDataService.GetCurrencyName(currency);
				decimal rate = appDataService.GetExchangeRate(currency);
				// Zero in the edited side means the line now carries only the other side. Clearing
				// debit while credit is 80 recomputes the amount from 80. The local sub-account is
				// blanked so the matching default can be applied below.
				decimal entered = Convert.ToDecimal(value);
				if (entered == decimal.Zero)
				{
					if (e.Column.FieldName.Equals(StringTable.Get(1114680009)))
					{
						entered = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680005)));
					}
					if (e.Column.FieldName.Equals(StringTable.Get(1114680005)))
					{
						entered = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680009)));
					}
					subAccount = string.Empty;
				}
				// The converted amount comes from the currency name, the account's current rate
				// and the entered value. A non-numeric value or missing cell throws, and the catch
				// skips the rest of this branch.
				decimal amount = appDataService.ComputeByOperator(currencyName, rate, entered);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679962), amount);
				if (hasSubAccounts && subAccount == string.Empty && entered > decimal.Zero)
				{
					if (Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680009))) > decimal.Zero)
					{
						entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), debitSubAccountTitle);
					}
					if (Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680005))) > decimal.Zero)
					{
						entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), creditSubAccountTitle);
					}
				}
				if (!rowState.Equals(StringTable.Get(1114642196)))
				{
					entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.Get(1114680047)))
		{
			try
			{
				string account = entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681232)).ToString();
				string currency = journalWriter.QueryFirstString(account);
				string currencyName = appDataService.GetCurrencyName(currency);
				decimal rate = Convert.ToDecimal(value);
				// A rate edit recomputes the amount from debit plus credit. With debit 100, credit
				// 0 and rate 3.75, the amount is ComputeByOperator(name, 3.75, 100).
				decimal total = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680009))) + Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114680005)));
				decimal amount = appDataService.ComputeByOperator(currencyName, rate, total);
				entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679962), amount);
				if (!rowState.Equals(StringTable.Get(1114642196)))
				{
					entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.Get(1114638745)))
		{
			try
			{
				// A sub-account change only retags the row; nothing is recomputed.
				if (!rowState.Equals(StringTable.Get(1114642196)))
				{
					entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
				}
			}
			catch (Exception)
			{
			}
		}
		UpdateTotals();
		gridChanged = true;
	}

	/// <summary>
	/// Reacts while the account editor is still changing, before the value is committed. It shows
	/// the account name and sub-account flag at once and clears any old sub-account. It checks the
	/// grid's focused column, not the event's column.
	/// </summary>
	private void OnEntryCellValueChanging(object sender, CellValueChangedEventArgs e)
	{
		string account = string.Empty;
		string fieldName = string.Empty;
		try
		{
			fieldName = entryView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (fieldName.Equals(StringTable.Get(1114681232)))
		{
			account = e.Value.ToString();
			string accountName = journalWriter.FindIitValue(account);
			bool hasSubAccounts = journalWriter.ContainsIiwKey(account);
			entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680661), accountName);
			entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638827), hasSubAccounts);
			entryView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), null);
		}
	}

	/// <summary>
	/// A negative row handle is the grid's new-item row.
	/// </summary>
	private void OnEntryInitNewRow(object sender, InitNewRowEventArgs e)
	{
		if (e.RowHandle < 0)
		{
			if (!newRowPending)
			{
				newRowPending = true;
			}
		}
		else
		{
			newRowPending = false;
		}
	}

	/// <summary>
	/// Rejects any row with no account and sends a key sequence to the grid.
	/// OnEntryInvalidRowException suppresses the grid's own error display for the rejection.
	/// </summary>
	private void OnEntryValidateRow(object sender, ValidateRowEventArgs e)
	{
		string account = string.Empty;
		try
		{
			account = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681232)));
		}
		catch (Exception)
		{
		}
		if (account.Equals(string.Empty))
		{
			e.Valid = false;
			SendKeys.Send(StringTable.Get(1114641750));
		}
		newRowPending = false;
	}

	/// <summary>
	/// Totals are recomputed whenever a row is committed, in addition to each cell change.
	/// </summary>
	private void OnEntryRowUpdated(object sender, RowObjectEventArgs e)
	{
		UpdateTotals();
	}

	private void OnEntryInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	private void OnEntryViewKeyDown(object sender, KeyEventArgs e)
	{
	}

	/// <summary>
	/// Called each second by clockTimer, which InitializeComponent enables with a 1000 ms interval.
	/// </summary>
	private void OnClockTick(object sender, EventArgs e)
	{
		timeEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
	}

	/// <summary>
	/// A voucher with the locking status, and one in Saved or Empty mode, closes without a prompt.
	/// For New or Edit the user is asked. Yes saves and cancels this close, so the form stays open
	/// and a second close then passes as Saved. Cancel keeps the form open. No closes, and for a
	/// new voucher first discards it silently so its code goes back to cacheStore.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (entryStatus.Equals(StringTable.Get(1114674994)))
		{
			ValueConverter.ShowHint(UiHelper.EmptyText);
			return;
		}
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
		{
			DialogResult dialogResult = MessageBox.Show(string.Format(StringTable.Get(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntry();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No && editMode == ValueConverter.EditMode.New)
			{
				DeleteEntry(false);
			}
		}
		ValueConverter.ShowHint(UiHelper.EmptyText);
	}

	/// <summary>
	/// Opens the report dialog for the code currently in the box, whether or not the voucher is
	/// saved.
	/// </summary>
	private void OnPrintClick(object sender, EventArgs e)
	{
		ReportDialog dialog = new ReportDialog(codeEdit.Text.Trim(), documentType);
		dialog.SetFileName(StringTable.Get(1114700882));
		dialog.ShowDialog();
	}

	/// <summary>
	/// The code is stored on every line, so a code change must rewrite all of them.
	/// </summary>
	private void OnCodeChanged(object sender, EventArgs e)
	{
		MarkModified();
		MarkAllRowsChanged();
	}

	/// <summary>
	/// The date is stored on every line as well.
	/// </summary>
	private void OnDateChanged(object sender, EventArgs e)
	{
		MarkModified();
		MarkAllRowsChanged();
	}

	/// <summary>
	/// Each shortcut honours the Enabled state of its button, so ApplyMode governs the keyboard
	/// too. Enter sends a key sequence. F11 moves focus to the date box before saving, so the
	/// control being edited loses focus first.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			SendKeys.Send(StringTable.Get(1114684991));
		}
		switch (e.KeyCode)
		{
			case Keys.F9:
				if (newButton.Enabled)
				{
					OnNewClick(null, null);
				}
				break;
			case Keys.F11:
				e.Handled = false;
				dateEdit.Focus();
				if (saveButton.Enabled)
				{
					OnSaveClick(null, null);
				}
				break;
			case Keys.F12:
				e.Handled = false;
				if (deleteButton.Enabled)
				{
					OnDeleteClick(null, null);
				}
				break;
			case Keys.P:
				if (e.Control && printButton.Enabled)
				{
					OnPrintClick(null, null);
				}
				break;
			case Keys.End:
				if (e.Control)
				{
					OnCloseClick(null, null);
				}
				break;
			case Keys.PageDown:
				entryGrid.Focus();
				break;
			case Keys.PageUp:
				codeEdit.Focus();
				break;
		}
	}

	/// <summary>
	/// Delete removes the selected row. Other keys are forwarded to the form handler, because
	/// OnGridEnter turns KeyPreview off while the grid has focus.
	/// </summary>
	private void OnGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			OnDeleteRowClick(null, null);
			return;
		}
		OnFormKeyDown(sender, e);
	}

	private void OnCodeEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.HintCode);
	}

	private void OnDateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText21);
	}

	private void OnNoteEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText40);
	}

	private void OnTypeEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.HintType);
	}

	/// <summary>
	/// KeyPreview is turned off so the form's KeyDown does not also receive grid keys;
	/// OnGridKeyDown forwards the shortcuts instead. The account lookup is prepared again on each
	/// entry.
	/// </summary>
	private void OnGridEnter(object sender, EventArgs e)
	{
		base.KeyPreview = false;
		ValueConverter.ShowHint(UiHelper.LocalizedText32);
		journalWriter.SetupRepositorySearchLookUp(accountLookUp);
	}

	/// <summary>
	/// KeyPreview is restored, and the totals are recomputed once if any cell changed while the
	/// grid had focus.
	/// </summary>
	private void OnGridLeave(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		if (gridChanged)
		{
			UpdateTotals();
			gridChanged = false;
		}
	}

	private void OnNewButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnSaveButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnDeleteButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnPrintButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnCloseButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnShowCurrencyChanged(object sender, EventArgs e)
	{
		UpdateCurrencyColumns();
	}

	/// <summary>
	/// Shows or hides the currency, rate and amount columns together. Their visible positions are
	/// set explicitly each time they are shown, so they always appear after the account columns.
	/// </summary>
	private void UpdateCurrencyColumns()
	{
		if (showCurrencyCheck.Checked)
		{
			currencyColumn.Visible = true;
			rateColumn.Visible = true;
			amountColumn.Visible = true;
			currencyColumn.VisibleIndex = 5;
			rateColumn.VisibleIndex = 6;
			amountColumn.VisibleIndex = 7;
			return;
		}
		currencyColumn.Visible = false;
		rateColumn.Visible = false;
		amountColumn.Visible = false;
	}

	/// <summary>
	/// MarkAllRowsChanged also calls MarkModified, so a note change leaves Saved mode too.
	/// </summary>
	private void OnNoteChanged(object sender, EventArgs e)
	{
		MarkAllRowsChanged();
	}

	private void OnTypeChanged(object sender, EventArgs e)
	{
		MarkAllRowsChanged();
	}

	/// <summary>
	/// The account lookup is prepared again each time focus reaches the account column.
	/// </summary>
	private void OnEntryFocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
	{
		if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114681232)))
		{
			journalWriter.SetupRepositorySearchLookUp(accountLookUp);
		}
	}

	/// <summary>
	/// The grid's context menu is never shown.
	/// </summary>
	private void OnEntryPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// Disposes the components container, which holds clockTimer, before the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires every event handler used above. The grid columns' FieldName
	/// values bind them to the columns CreateEntryTable adds. clockTimer starts enabled at 1000 ms,
	/// and the form starts with KeyPreview on so OnFormKeyDown sees keys from the header fields.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryEditorForm));
		deleteRowButton = new SimpleButton();
		userEdit = new TextEdit();
		timeEdit = new TextEdit();
		buttonPanel = new PanelControl();
		newButton = new SimpleButton();
		printButton = new SimpleButton();
		deleteButton = new SimpleButton();
		closePanel = new Panel();
		closeButton = new SimpleButton();
		saveButton = new SimpleButton();
		unusedView1 = new GridView();
		unusedView2 = new GridView();
		clockTimer = new Timer(components);
		bottomPanel = new Panel();
		totalsPanel = new Panel();
		creditTotalEdit = new TextEdit();
		debitTotalEdit = new TextEdit();
		headerPanel = new Panel();
		showCurrencyCheck = new CheckEdit();
		typeCombo = new ComboBoxEdit();
		typeLabel = new LabelControl();
		noteEdit = new TextEdit();
		noteLabel = new LabelControl();
		dateLabel = new LabelControl();
		codeLabel = new LabelControl();
		infoPanel = new Panel();
		branchLabel = new LabelControl();
		branchEdit = new TextEdit();
		userLabel = new LabelControl();
		timeLabel = new LabelControl();
		codeEdit = new TextEdit();
		dateEdit = new DateEdit();
		entryGrid = new GridControl();
		entryView = new GridView();
		idColumn = new GridColumn();
		rowStateColumn = new GridColumn();
		lineNoColumn = new GridColumn();
		accountColumn = new GridColumn();
		accountLookUp = new RepositoryItemSearchLookUpEdit();
		accountLookUpView = new GridView();
		accountNameColumn = new GridColumn();
		descriptionColumn = new GridColumn();
		debitColumn = new GridColumn();
		debitRepositoryEdit = new RepositoryItemTextEdit();
		creditColumn = new GridColumn();
		creditRepositoryEdit = new RepositoryItemTextEdit();
		currencyColumn = new GridColumn();
		rateColumn = new GridColumn();
		rateRepositoryEdit = new RepositoryItemTextEdit();
		amountColumn = new GridColumn();
		flagColumn = new GridColumn();
		subAccountColumn = new GridColumn();
		subAccountLookUp = new RepositoryItemSearchLookUpEdit();
		subAccountLookUpView = new GridView();
		unusedView3 = new GridView();
		((ISupportInitialize)userEdit.Properties).BeginInit();
		((ISupportInitialize)timeEdit.Properties).BeginInit();
		((ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		closePanel.SuspendLayout();
		((ISupportInitialize)unusedView1).BeginInit();
		((ISupportInitialize)unusedView2).BeginInit();
		bottomPanel.SuspendLayout();
		totalsPanel.SuspendLayout();
		((ISupportInitialize)creditTotalEdit.Properties).BeginInit();
		((ISupportInitialize)debitTotalEdit.Properties).BeginInit();
		headerPanel.SuspendLayout();
		((ISupportInitialize)showCurrencyCheck.Properties).BeginInit();
		((ISupportInitialize)typeCombo.Properties).BeginInit();
		((ISupportInitialize)noteEdit.Properties).BeginInit();
		infoPanel.SuspendLayout();
		((ISupportInitialize)branchEdit.Properties).BeginInit();
		((ISupportInitialize)codeEdit.Properties).BeginInit();
		((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)dateEdit.Properties).BeginInit();
		((ISupportInitialize)entryGrid).BeginInit();
		((ISupportInitialize)entryView).BeginInit();
		((ISupportInitialize)accountLookUp).BeginInit();
		((ISupportInitialize)accountLookUpView).BeginInit();
		((ISupportInitialize)debitRepositoryEdit).BeginInit();
		((ISupportInitialize)creditRepositoryEdit).BeginInit();
		((ISupportInitialize)rateRepositoryEdit).BeginInit();
		((ISupportInitialize)subAccountLookUp).BeginInit();
		((ISupportInitialize)subAccountLookUpView).BeginInit();
		((ISupportInitialize)unusedView3).BeginInit();
		base.SuspendLayout();
		// deleteRowButton
		deleteRowButton.Location = new Point(5, 4);
		deleteRowButton.Name = StringTable.Get(1114641730);
		deleteRowButton.Size = new Size(81, 23);
		deleteRowButton.TabIndex = 0;
		deleteRowButton.TabStop = false;
		deleteRowButton.Text = StringTable.Get(1114641783);
		deleteRowButton.Click += new EventHandler(OnDeleteRowClick);
		// userEdit
		userEdit.Enabled = false;
		userEdit.Location = new Point(64, 32);
		userEdit.Name = StringTable.Get(1114701174);
		userEdit.Size = new Size(63, 20);
		userEdit.TabIndex = 1;
		userEdit.TabStop = false;
		// timeEdit
		timeEdit.Enabled = false;
		timeEdit.Location = new Point(64, 9);
		timeEdit.Name = StringTable.Get(1114701154);
		timeEdit.Size = new Size(63, 20);
		timeEdit.TabIndex = 0;
		timeEdit.TabStop = false;
		// buttonPanel
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(newButton);
		buttonPanel.Controls.Add(printButton);
		buttonPanel.Controls.Add(deleteButton);
		buttonPanel.Controls.Add(closePanel);
		buttonPanel.Controls.Add(saveButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 40);
		buttonPanel.Name = StringTable.Get(1114701104);
		buttonPanel.Size = new Size(775, 36);
		buttonPanel.TabIndex = 2;
		// newButton
		newButton.Image = (Image)resources.GetObject(StringTable.Get(1114701097));
		newButton.Location = new Point(7, 6);
		newButton.Name = StringTable.Get(1114701279);
		newButton.Size = new Size(84, 24);
		newButton.TabIndex = 0;
		newButton.Text = StringTable.Get(1114701263);
		newButton.Click += new EventHandler(OnNewClick);
		newButton.Enter += new EventHandler(OnNewButtonEnter);
		// printButton
		printButton.Image = (Image)resources.GetObject(StringTable.Get(1114686724));
		printButton.Location = new Point(277, 6);
		printButton.Name = StringTable.Get(1114686761);
		printButton.Size = new Size(84, 24);
		printButton.TabIndex = 3;
		printButton.Text = StringTable.Get(1114686936);
		printButton.Click += new EventHandler(OnPrintClick);
		printButton.Enter += new EventHandler(OnPrintButtonEnter);
		// deleteButton
		deleteButton.Image = (Image)resources.GetObject(StringTable.Get(1114677104));
		deleteButton.Location = new Point(187, 6);
		deleteButton.Name = StringTable.Get(1114677093);
		deleteButton.Size = new Size(84, 24);
		deleteButton.TabIndex = 2;
		deleteButton.Text = StringTable.Get(1114684971);
		deleteButton.Click += new EventHandler(OnDeleteClick);
		deleteButton.Enter += new EventHandler(OnDeleteButtonEnter);
		// closePanel
		closePanel.Controls.Add(closeButton);
		closePanel.Dock = DockStyle.Right;
		closePanel.Location = new Point(673, 0);
		closePanel.Name = StringTable.Get(1114701308);
		closePanel.Size = new Size(102, 36);
		closePanel.TabIndex = 4;
		// closeButton
		closeButton.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
		closeButton.Location = new Point(11, 6);
		closeButton.Name = StringTable.Get(1114686969);
		closeButton.Size = new Size(84, 24);
		closeButton.TabIndex = 0;
		closeButton.Text = StringTable.Get(1114686952);
		closeButton.Click += new EventHandler(OnCloseClick);
		closeButton.Enter += new EventHandler(OnCloseButtonEnter);
		// saveButton
		saveButton.Image = (Image)resources.GetObject(StringTable.Get(1114684967));
		saveButton.Location = new Point(97, 6);
		saveButton.Name = StringTable.Get(1114676547);
		saveButton.Size = new Size(84, 24);
		saveButton.TabIndex = 1;
		saveButton.Text = StringTable.Get(1114676595);
		saveButton.Click += new EventHandler(OnSaveClick);
		saveButton.Enter += new EventHandler(OnSaveButtonEnter);
		// unusedView1
		unusedView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		unusedView1.Name = StringTable.Get(1114701301);
		unusedView1.OptionsSelection.EnableAppearanceFocusedCell = false;
		unusedView1.OptionsView.ShowGroupPanel = false;
		// unusedView2
		unusedView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		unusedView2.Name = StringTable.Get(1114701215);
		unusedView2.OptionsSelection.EnableAppearanceFocusedCell = false;
		unusedView2.OptionsView.ShowGroupPanel = false;
		// clockTimer
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += new EventHandler(OnClockTick);
		// bottomPanel
		bottomPanel.Controls.Add(totalsPanel);
		bottomPanel.Controls.Add(buttonPanel);
		bottomPanel.Controls.Add(deleteRowButton);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new Point(0, 343);
		bottomPanel.Name = StringTable.Get(1114701199);
		bottomPanel.Size = new Size(775, 76);
		bottomPanel.TabIndex = 2;
		// totalsPanel
		totalsPanel.Controls.Add(creditTotalEdit);
		totalsPanel.Controls.Add(debitTotalEdit);
		totalsPanel.Dock = DockStyle.Right;
		totalsPanel.Location = new Point(393, 0);
		totalsPanel.Name = StringTable.Get(1114641690);
		totalsPanel.Size = new Size(382, 40);
		totalsPanel.TabIndex = 1;
		// creditTotalEdit
		creditTotalEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		creditTotalEdit.Location = new Point(237, 7);
		creditTotalEdit.Name = StringTable.Get(1114641683);
		creditTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		creditTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		creditTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		creditTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		creditTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
		creditTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
		creditTotalEdit.Properties.ReadOnly = true;
		creditTotalEdit.Size = new Size(138, 20);
		creditTotalEdit.TabIndex = 1;
		// debitTotalEdit
		debitTotalEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		debitTotalEdit.Location = new Point(93, 7);
		debitTotalEdit.Name = StringTable.Get(1114641670);
		debitTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		debitTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		debitTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		debitTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		debitTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
		debitTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
		debitTotalEdit.Properties.ReadOnly = true;
		debitTotalEdit.Size = new Size(138, 20);
		debitTotalEdit.TabIndex = 0;
		// headerPanel
		headerPanel.Controls.Add(showCurrencyCheck);
		headerPanel.Controls.Add(typeCombo);
		headerPanel.Controls.Add(typeLabel);
		headerPanel.Controls.Add(noteEdit);
		headerPanel.Controls.Add(noteLabel);
		headerPanel.Controls.Add(dateLabel);
		headerPanel.Controls.Add(codeLabel);
		headerPanel.Controls.Add(infoPanel);
		headerPanel.Controls.Add(codeEdit);
		headerPanel.Controls.Add(dateEdit);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(0, 0);
		headerPanel.Name = StringTable.Get(1114686948);
		headerPanel.Size = new Size(775, 82);
		headerPanel.TabIndex = 0;
		// showCurrencyCheck
		showCurrencyCheck.Location = new Point(457, 35);
		showCurrencyCheck.Name = StringTable.Get(1114641704);
		showCurrencyCheck.Properties.Caption = StringTable.Get(1114641699);
		showCurrencyCheck.Size = new Size(167, 19);
		showCurrencyCheck.TabIndex = 4;
		showCurrencyCheck.CheckedChanged += new EventHandler(OnShowCurrencyChanged);
		// typeCombo
		typeCombo.Location = new Point(320, 33);
		typeCombo.Name = StringTable.Get(1114700666);
		typeCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		typeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		typeCombo.Size = new Size(100, 20);
		typeCombo.TabIndex = 3;
		typeCombo.EditValueChanged += new EventHandler(OnTypeChanged);
		typeCombo.Enter += new EventHandler(OnTypeEnter);
		// typeLabel
		typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		typeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		typeLabel.Location = new Point(238, 36);
		typeLabel.Name = StringTable.Get(1114676483);
		typeLabel.Size = new Size(76, 13);
		typeLabel.TabIndex = 68;
		typeLabel.Text = StringTable.Get(1114641871);
		// noteEdit
		noteEdit.Location = new Point(320, 9);
		noteEdit.Name = StringTable.Get(1114641917);
		noteEdit.Properties.MaxLength = 255;
		noteEdit.Properties.ValidateOnEnterKey = true;
		noteEdit.Size = new Size(314, 20);
		noteEdit.TabIndex = 2;
		noteEdit.EditValueChanged += new EventHandler(OnNoteChanged);
		noteEdit.Enter += new EventHandler(OnNoteEnter);
		// noteLabel
		noteLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		noteLabel.AutoSizeMode = LabelAutoSizeMode.None;
		noteLabel.Location = new Point(238, 12);
		noteLabel.Name = StringTable.Get(1114641903);
		noteLabel.Size = new Size(76, 13);
		noteLabel.TabIndex = 66;
		noteLabel.Text = StringTable.Get(1114701240);
		// dateLabel
		dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		dateLabel.Location = new Point(12, 36);
		dateLabel.Name = StringTable.Get(1114700685);
		dateLabel.Size = new Size(76, 13);
		dateLabel.TabIndex = 56;
		dateLabel.Text = StringTable.Get(1114700721);
		// codeLabel
		codeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		codeLabel.Location = new Point(12, 12);
		codeLabel.Name = StringTable.Get(1114685097);
		codeLabel.Size = new Size(76, 13);
		codeLabel.TabIndex = 55;
		codeLabel.Text = StringTable.Get(1114700705);
		// infoPanel
		infoPanel.Controls.Add(branchLabel);
		infoPanel.Controls.Add(branchEdit);
		infoPanel.Controls.Add(userLabel);
		infoPanel.Controls.Add(timeLabel);
		infoPanel.Controls.Add(timeEdit);
		infoPanel.Controls.Add(userEdit);
		infoPanel.Dock = DockStyle.Right;
		infoPanel.Location = new Point(640, 0);
		infoPanel.Name = StringTable.Get(1114686880);
		infoPanel.Size = new Size(135, 82);
		infoPanel.TabIndex = 5;
		// branchLabel
		branchLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
		branchLabel.Location = new Point(7, 58);
		branchLabel.Name = StringTable.Get(1114641818);
		branchLabel.Size = new Size(51, 13);
		branchLabel.TabIndex = 70;
		branchLabel.Text = StringTable.Get(1114699862);
		// branchEdit
		branchEdit.Enabled = false;
		branchEdit.Location = new Point(64, 55);
		branchEdit.Name = StringTable.Get(1114700962);
		branchEdit.Size = new Size(63, 20);
		branchEdit.TabIndex = 69;
		branchEdit.TabStop = false;
		// userLabel
		userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		userLabel.AutoSizeMode = LabelAutoSizeMode.None;
		userLabel.Location = new Point(9, 35);
		userLabel.Name = StringTable.Get(1114699844);
		userLabel.Size = new Size(49, 13);
		userLabel.TabIndex = 61;
		userLabel.Text = StringTable.Get(1114699881);
		// timeLabel
		timeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		timeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		timeLabel.Location = new Point(9, 12);
		timeLabel.Name = StringTable.Get(1114699878);
		timeLabel.Size = new Size(49, 13);
		timeLabel.TabIndex = 60;
		timeLabel.Text = StringTable.Get(1114699787);
		// codeEdit
		codeEdit.Location = new Point(92, 9);
		codeEdit.Name = StringTable.Get(1114701069);
		codeEdit.Properties.MaxLength = 46;
		codeEdit.Properties.ValidateOnEnterKey = true;
		codeEdit.Size = new Size(129, 20);
		codeEdit.TabIndex = 0;
		codeEdit.EditValueChanged += new EventHandler(OnCodeChanged);
		codeEdit.Enter += new EventHandler(OnCodeEnter);
		// dateEdit
		dateEdit.EditValue = null;
		dateEdit.Location = new Point(92, 33);
		dateEdit.Name = StringTable.Get(1114701085);
		dateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		dateEdit.Properties.ValidateOnEnterKey = true;
		dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		dateEdit.Size = new Size(129, 20);
		dateEdit.TabIndex = 1;
		dateEdit.EditValueChanged += new EventHandler(OnDateChanged);
		dateEdit.Enter += new EventHandler(OnDateEnter);
		// entryGrid
		entryGrid.Dock = DockStyle.Fill;
		entryGrid.Location = new Point(0, 82);
		entryGrid.MainView = entryView;
		entryGrid.Name = StringTable.Get(1114686157);
		entryGrid.RepositoryItems.AddRange(new RepositoryItem[] { debitRepositoryEdit, creditRepositoryEdit, rateRepositoryEdit, accountLookUp, subAccountLookUp });
		entryGrid.Size = new Size(775, 261);
		entryGrid.TabIndex = 1;
		entryGrid.ViewCollection.AddRange(new BaseView[] { entryView });
		entryGrid.Enter += new EventHandler(OnGridEnter);
		entryGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
		entryGrid.Leave += new EventHandler(OnGridLeave);
		// entryView
		entryView.Columns.AddRange(new GridColumn[] { idColumn, rowStateColumn, lineNoColumn, accountColumn, accountNameColumn, subAccountColumn, descriptionColumn, debitColumn, creditColumn, currencyColumn, rateColumn, amountColumn, flagColumn });
		entryView.GridControl = entryGrid;
		entryView.Name = StringTable.Get(1114686202);
		entryView.OptionsNavigation.AutoMoveRowFocus = false;
		entryView.OptionsNavigation.UseTabKey = false;
		entryView.OptionsSelection.MultiSelect = true;
		entryView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		entryView.OptionsView.ShowGroupPanel = false;
		entryView.PopupMenuShowing += new PopupMenuShowingEventHandler(OnEntryPopupMenuShowing);
		entryView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnEntrySelectionChanged);
		entryView.InitNewRow += new InitNewRowEventHandler(OnEntryInitNewRow);
		entryView.FocusedColumnChanged += new FocusedColumnChangedEventHandler(OnEntryFocusedColumnChanged);
		entryView.CellValueChanged += new CellValueChangedEventHandler(OnEntryCellValueChanged);
		entryView.CellValueChanging += new CellValueChangedEventHandler(OnEntryCellValueChanging);
		entryView.InvalidRowException += new InvalidRowExceptionEventHandler(OnEntryInvalidRowException);
		entryView.ValidateRow += new ValidateRowEventHandler(OnEntryValidateRow);
		entryView.RowUpdated += new RowObjectEventHandler(OnEntryRowUpdated);
		entryView.KeyDown += new KeyEventHandler(OnEntryViewKeyDown);
		// idColumn
		idColumn.Caption = StringTable.Get(1114641807);
		idColumn.FieldName = StringTable.Get(1114679833);
		idColumn.Name = StringTable.Get(1114641855);
		idColumn.Width = 32;
		// rowStateColumn
		rowStateColumn.Caption = StringTable.Get(1114641825);
		rowStateColumn.FieldName = StringTable.Get(1114638846);
		rowStateColumn.Name = StringTable.Get(1114640976);
		rowStateColumn.Width = 30;
		// lineNoColumn
		lineNoColumn.AppearanceHeader.Options.UseTextOptions = true;
		lineNoColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		lineNoColumn.Caption = StringTable.Get(1114640960);
		lineNoColumn.FieldName = StringTable.Get(1114698683);
		lineNoColumn.Name = StringTable.Get(1114641017);
		lineNoColumn.OptionsColumn.AllowEdit = false;
		lineNoColumn.OptionsColumn.AllowFocus = false;
		lineNoColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		lineNoColumn.OptionsColumn.ReadOnly = true;
		lineNoColumn.OptionsFilter.AllowAutoFilter = false;
		lineNoColumn.OptionsFilter.AllowFilter = false;
		lineNoColumn.Visible = true;
		lineNoColumn.VisibleIndex = 0;
		lineNoColumn.Width = 37;
		// accountColumn
		accountColumn.AppearanceHeader.Options.UseTextOptions = true;
		accountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		accountColumn.Caption = StringTable.Get(1114680598);
		accountColumn.ColumnEdit = accountLookUp;
		accountColumn.FieldName = StringTable.Get(1114681232);
		accountColumn.Name = StringTable.Get(1114641005);
		accountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		accountColumn.OptionsFilter.AllowAutoFilter = false;
		accountColumn.OptionsFilter.AllowFilter = false;
		accountColumn.Visible = true;
		accountColumn.VisibleIndex = 1;
		accountColumn.Width = 79;
		// accountLookUp
		accountLookUp.AutoHeight = false;
		accountLookUp.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		accountLookUp.Name = StringTable.Get(1114640914);
		accountLookUp.NullText = string.Empty;
		accountLookUp.View = accountLookUpView;
		// accountLookUpView
		accountLookUpView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		accountLookUpView.Name = StringTable.Get(1114640903);
		accountLookUpView.OptionsSelection.EnableAppearanceFocusedCell = false;
		accountLookUpView.OptionsView.ShowGroupPanel = false;
		// accountNameColumn
		accountNameColumn.AppearanceHeader.Options.UseTextOptions = true;
		accountNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		accountNameColumn.Caption = StringTable.Get(1114680690);
		accountNameColumn.FieldName = StringTable.Get(1114680661);
		accountNameColumn.Name = StringTable.Get(1114641105);
		accountNameColumn.OptionsColumn.AllowEdit = false;
		accountNameColumn.OptionsColumn.AllowFocus = false;
		accountNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		accountNameColumn.OptionsColumn.ReadOnly = true;
		accountNameColumn.OptionsFilter.AllowAutoFilter = false;
		accountNameColumn.OptionsFilter.AllowFilter = false;
		accountNameColumn.Visible = true;
		accountNameColumn.VisibleIndex = 2;
		accountNameColumn.Width = 117;
		// descriptionColumn
		descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
		descriptionColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		descriptionColumn.Caption = StringTable.Get(1114686122);
		descriptionColumn.FieldName = StringTable.Get(1114680024);
		descriptionColumn.Name = StringTable.Get(1114641091);
		descriptionColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		descriptionColumn.OptionsFilter.AllowAutoFilter = false;
		descriptionColumn.OptionsFilter.AllowFilter = false;
		descriptionColumn.Visible = true;
		descriptionColumn.VisibleIndex = 3;
		descriptionColumn.Width = 180;
		// debitColumn
		debitColumn.AppearanceHeader.Options.UseTextOptions = true;
		debitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		debitColumn.Caption = StringTable.Get(1114686281);
		debitColumn.ColumnEdit = debitRepositoryEdit;
		debitColumn.FieldName = StringTable.Get(1114680009);
		debitColumn.Name = StringTable.Get(1114641129);
		debitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		debitColumn.OptionsFilter.AllowAutoFilter = false;
		debitColumn.OptionsFilter.AllowFilter = false;
		debitColumn.Visible = true;
		debitColumn.VisibleIndex = 5;
		debitColumn.Width = 100;
		// debitRepositoryEdit
		debitRepositoryEdit.AutoHeight = false;
		debitRepositoryEdit.Name = StringTable.Get(1114641051);
		// creditColumn
		creditColumn.AppearanceHeader.Options.UseTextOptions = true;
		creditColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		creditColumn.Caption = StringTable.Get(1114686325);
		creditColumn.ColumnEdit = creditRepositoryEdit;
		creditColumn.FieldName = StringTable.Get(1114680005);
		creditColumn.Name = StringTable.Get(1114641034);
		creditColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		creditColumn.OptionsFilter.AllowAutoFilter = false;
		creditColumn.OptionsFilter.AllowFilter = false;
		creditColumn.Visible = true;
		creditColumn.VisibleIndex = 6;
		creditColumn.Width = 108;
		// creditRepositoryEdit
		creditRepositoryEdit.AutoHeight = false;
		creditRepositoryEdit.Name = StringTable.Get(1114641085);
		// currencyColumn
		currencyColumn.AppearanceHeader.Options.UseTextOptions = true;
		currencyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		currencyColumn.Caption = StringTable.Get(1114641069);
		currencyColumn.FieldName = StringTable.Get(1114681173);
		currencyColumn.Name = StringTable.Get(1114641244);
		currencyColumn.OptionsColumn.AllowEdit = false;
		currencyColumn.OptionsColumn.AllowFocus = false;
		currencyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		currencyColumn.OptionsFilter.AllowAutoFilter = false;
		currencyColumn.OptionsFilter.AllowFilter = false;
		currencyColumn.Visible = true;
		currencyColumn.VisibleIndex = 6;
		currencyColumn.Width = 39;
		// rateColumn
		rateColumn.AppearanceHeader.Options.UseTextOptions = true;
		rateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		rateColumn.Caption = StringTable.Get(1114698528);
		rateColumn.ColumnEdit = rateRepositoryEdit;
		rateColumn.FieldName = StringTable.Get(1114680047);
		rateColumn.Name = StringTable.Get(1114641227);
		rateColumn.OptionsFilter.AllowAutoFilter = false;
		rateColumn.OptionsFilter.AllowFilter = false;
		rateColumn.Visible = true;
		rateColumn.VisibleIndex = 8;
		rateColumn.Width = 45;
		// rateRepositoryEdit
		rateRepositoryEdit.AutoHeight = false;
		rateRepositoryEdit.Name = StringTable.Get(1114641276);
		// amountColumn
		amountColumn.AppearanceHeader.Options.UseTextOptions = true;
		amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		amountColumn.Caption = StringTable.Get(1114641258);
		amountColumn.FieldName = StringTable.Get(1114679962);
		amountColumn.Name = StringTable.Get(1114641254);
		amountColumn.OptionsColumn.AllowEdit = false;
		amountColumn.OptionsColumn.AllowFocus = false;
		amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		amountColumn.OptionsFilter.AllowAutoFilter = false;
		amountColumn.OptionsFilter.AllowFilter = false;
		amountColumn.Visible = true;
		amountColumn.VisibleIndex = 8;
		amountColumn.Width = 41;
		// flagColumn
		flagColumn.Caption = StringTable.Get(1114638827);
		flagColumn.FieldName = StringTable.Get(1114638827);
		flagColumn.Name = StringTable.Get(1114641160);
		// subAccountColumn
		subAccountColumn.AppearanceHeader.Options.UseTextOptions = true;
		subAccountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		subAccountColumn.Caption = StringTable.Get(1114641209);
		subAccountColumn.ColumnEdit = subAccountLookUp;
		subAccountColumn.FieldName = StringTable.Get(1114638745);
		subAccountColumn.Name = StringTable.Get(1114641186);
		subAccountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		subAccountColumn.OptionsFilter.AllowAutoFilter = false;
		subAccountColumn.OptionsFilter.AllowFilter = false;
		subAccountColumn.Visible = true;
		subAccountColumn.VisibleIndex = 3;
		// subAccountLookUp
		subAccountLookUp.AutoHeight = false;
		subAccountLookUp.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		subAccountLookUp.Name = StringTable.Get(1114641367);
		subAccountLookUp.View = subAccountLookUpView;
		// subAccountLookUpView
		subAccountLookUpView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		subAccountLookUpView.Name = StringTable.Get(1114641404);
		subAccountLookUpView.OptionsSelection.EnableAppearanceFocusedCell = false;
		subAccountLookUpView.OptionsView.ShowGroupPanel = false;
		// unusedView3
		unusedView3.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		unusedView3.Name = StringTable.Get(1114641388);
		unusedView3.OptionsSelection.EnableAppearanceFocusedCell = false;
		unusedView3.OptionsView.ShowGroupPanel = false;
		// EntryEditorForm
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(775, 419);
		base.Controls.Add(entryGrid);
		base.Controls.Add(headerPanel);
		base.Controls.Add(bottomPanel);
		base.KeyPreview = true;
		base.Name = StringTable.Get(1114641284);
		this.Text = StringTable.Get(1114641332);
		this.FormClosing += new FormClosingEventHandler(OnFormClosing);
		this.Load += new EventHandler(OnFormLoad);
		this.KeyDown += new KeyEventHandler(OnFormKeyDown);
		((ISupportInitialize)userEdit.Properties).EndInit();
		((ISupportInitialize)timeEdit.Properties).EndInit();
		((ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		closePanel.ResumeLayout(false);
		((ISupportInitialize)unusedView1).EndInit();
		((ISupportInitialize)unusedView2).EndInit();
		bottomPanel.ResumeLayout(false);
		totalsPanel.ResumeLayout(false);
		((ISupportInitialize)creditTotalEdit.Properties).EndInit();
		((ISupportInitialize)debitTotalEdit.Properties).EndInit();
		headerPanel.ResumeLayout(false);
		((ISupportInitialize)showCurrencyCheck.Properties).EndInit();
		((ISupportInitialize)typeCombo.Properties).EndInit();
		((ISupportInitialize)noteEdit.Properties).EndInit();
		infoPanel.ResumeLayout(false);
		((ISupportInitialize)branchEdit.Properties).EndInit();
		((ISupportInitialize)codeEdit.Properties).EndInit();
		((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)dateEdit.Properties).EndInit();
		((ISupportInitialize)entryGrid).EndInit();
		((ISupportInitialize)entryView).EndInit();
		((ISupportInitialize)accountLookUp).EndInit();
		((ISupportInitialize)accountLookUpView).EndInit();
		((ISupportInitialize)debitRepositoryEdit).EndInit();
		((ISupportInitialize)creditRepositoryEdit).EndInit();
		((ISupportInitialize)rateRepositoryEdit).EndInit();
		((ISupportInitialize)subAccountLookUp).EndInit();
		((ISupportInitialize)subAccountLookUpView).EndInit();
		((ISupportInitialize)unusedView3).EndInit();
		base.ResumeLayout(false);
	}
}
