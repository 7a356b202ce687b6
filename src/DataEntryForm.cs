/*
 * Lets the user pick a code, loads that code's rows for the configured period into an editable
 * grid, and writes the grid's changes back as deletes, updates and inserts. The mode radio group
 * chooses one of two tables and query sets, and LoadRows and SaveRows both branch on it and share
 * tableName. Each grid row carries an original-key column holding the code it was loaded with, and
 * a flag column that CellValueChanged moves from the loaded marker to the update or insert marker.
 * SaveRows reads both columns to decide what to write. editMode tracks unsaved edits so that
 * reloading, switching code or mode, and closing can ask before discarding them, and the grid
 * stays locked until a code is chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DataEntryForm : XtraForm
{
	/// <summary>
	/// Runs parameterized SQL and builds delete, update and insert commands. The form always sets a
	/// statement up with SetSql or Begin, then adds parameters or values, then runs Query or
	/// Execute.
	/// </summary>
	private QueryRunner queryRunner;

	private AppDataService appDataService;

	private JournalWriter3 journalWriter;

	private ReportService reportService;

	private ExchangeRateCache rateCache;

	private PriceCalculator3 priceCalculator;

	/// <summary>
	/// Table bound to the grid. Rows deleted or cleared in the grid vanish from it, and SaveRows
	/// relies on that to find stored rows to delete.
	/// </summary>
	private DataTable gridTable;

	/// <summary>
	/// Target table for the current mode. LoadRows and SaveRows set it, and the code validation's
	/// existence check reads it.
	/// </summary>
	private string tableName = string.Empty;

	/// <summary>
	/// Source value written on update and insert, chosen per mode in SaveRows.
	/// </summary>
	private string sourceCode = string.Empty;

	/// <summary>
	/// True once InitNewRow has run for the new-item row. ValidateRow resets it, and so does
	/// InitNewRow for a non-negative row handle.
	/// </summary>
	private bool newRowStarted;

	/// <summary>
	/// Set while LoadRows puts back the previous code and mode, so the change events those
	/// assignments raise neither reload nor prompt again.
	/// </summary>
	private bool restoringSelection;

	/// <summary>
	/// Code and mode index the grid was last loaded for, restored when the user declines to discard
	/// edits.
	/// </summary>
	private object loadedCode;

	private int loadedModeIndex;

	/// <summary>
	/// First day of the configured period month. Every query and write is scoped to it.
	/// </summary>
	private DateTime periodStart;

	/// <summary>
	/// Becomes isEdited on any cell change. LoadRows prompts when it is isEdited, and FormClosing
	/// prompts when it is isEdited or none.
	/// </summary>
	private ValueConverter.EditMode editMode;

	/// <summary>
	/// Recorded in audit entries and passed to the import form.
	/// </summary>
	public string UserName = string.Empty;

	/// <summary>
	/// Creates the designer controls first, then the data services, most of them bound to the
	/// shared session.
	/// </summary>
	public DataEntryForm()
	{
		InitializeComponent();
		queryRunner = new QueryRunner(ConfigValues.Session);
		appDataService = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		reportService = new ReportService();
		rateCache = new ExchangeRateCache(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}

	/// <summary>
	/// Builds a fresh table whose column names match the designer columns' FieldNames, so each grid
	/// column binds by name. The two date columns are DateTime, the two amount columns decimal, and
	/// the rest strings. The fourth column binds to a grid column that is never made visible.
	/// </summary>
	private void CreateGridTable()
	{
		gridTable = null;
		gridTable = new DataTable(StringTable.ains(1114638785));
		gridTable.Columns.Add(StringTable.ains(1114644440));
		gridTable.Columns.Add(StringTable.ains(1114651939));
		gridTable.Columns.Add(StringTable.ains(1114684745));
		gridTable.Columns.Add(StringTable.ains(1114687429));
		gridTable.Columns.Add(StringTable.ains(1114679850), typeof(DateTime));
		gridTable.Columns.Add(StringTable.ains(1114955595), typeof(DateTime));
		gridTable.Columns.Add(StringTable.ains(1114654508));
		gridTable.Columns.Add(StringTable.ains(1114681173));
		gridTable.Columns.Add(StringTable.ains(1114680047), typeof(decimal));
		gridTable.Columns.Add(StringTable.ains(1114955536), typeof(decimal));
		gridControl.DataSource = gridTable;
	}

	/// <summary>
	/// InitializeData builds the grid table and lookups before the grid is locked and editMode is
	/// set to the unedited state.
	/// </summary>
	private void DataEntryForm_Load(object sender, EventArgs e)
	{
		InitializeData();
		SetLocked(true);
		editMode = ValueConverter.EditMode.isInUpdateMode;
		// Without foreign currency, the unit and price columns, which are filled from the
		// partner's rate, are hidden.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			unitColumn.Visible = false;
			priceColumn.Visible = false;
		}
		ValueConverter.ApplyButtonLook(buttonPanel);
		ValueConverter.ApplyButtonLook(saveButton);
		ValueConverter.ApplyButtonLook(reloadButton);
		ValueConverter.ApplyButtonLook(closeButton);
		ValueConverter.ApplyButtonLook(importButton);
	}

	/// <summary>
	/// Reloads the lookups, recreates the grid table, sets the period and loads its exchange rates,
	/// then rebuilds the mode choices. UpdateLockState calls it again whenever the code is cleared.
	/// </summary>
	private void InitializeData()
	{
		appDataService.SetupLookUpFiltered(codeLookUp, StringTable.ains(1114698946));
		// Two roles get a partner list filtered by a configured account code; every other role
		// gets the plain list.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.robAdmin || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.robMadhe)
		{
			journalWriter.PopulateRepositoryLookUpFiltered(partnerLookUp, AppSettings.LookupAccountCode1);
		}
		else
		{
			journalWriter.PopulateRepositoryLookUp(partnerLookUp, StringTable.ains(1114674242));
		}
		CreateGridTable();
		ValueConverter.FormatQuantity(priceEdit);
		ValueConverter.FormatAmountComponent(secondPriceEdit);
		ValueConverter.ApplyEditorLook(priceColumn);
		ValueConverter.FormatAmount(secondPriceColumn);
		ValueConverter.ApplyButtonLook(dateEdit);
		periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
		periodLabel.Text = StringTable.ains(1114652352) + periodStart.ToString(StringTable.ains(1114652384));
		warningLabel.Text = StringTable.ains(1114652487);
		// Rates are loaded once for the period; GetRate in the cell handlers reads from this
		// cache.
		rateCache.LoadRates(periodStart);
		// Only the in_magazine role gets the second mode. Other roles see only the first, so
		// SelectedIndex stays 0 and LoadRows and SaveRows use the first table.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.in_magazine)
		{
			modeRadioGroup.Properties.Items.Clear();
			modeRadioGroup.Properties.Items.Add(new RadioGroupItem(StringTable.ains(1114677674), StringTable.ains(1114692665)));
			modeRadioGroup.Properties.Items.Add(new RadioGroupItem(StringTable.ains(1114679390), StringTable.ains(1115019136)));
		}
		else
		{
			modeRadioGroup.Properties.Items.Clear();
			modeRadioGroup.Properties.Items.Add(new RadioGroupItem(StringTable.ains(1114677674), StringTable.ains(1114692665)));
		}
		modeRadioGroup.SelectedIndex = 0;
	}

	/// <summary>
	/// Locks or unlocks editing as a group. The code lookup and the pick, import and close buttons
	/// stay usable, so a code can still be chosen.
	/// </summary>
	private void SetLocked(bool locked)
	{
		gridControl.Enabled = !locked;
		saveButton.Enabled = !locked;
		reloadButton.Enabled = !locked;
		deleteButton.Enabled = !locked;
		clearButton.Enabled = !locked;
	}

	/// <summary>
	/// Only the unedited and new-document states move to isEdited; any other state, such as none,
	/// is kept.
	/// </summary>
	private void MarkEdited()
	{
		if (editMode == ValueConverter.EditMode.isInUpdateMode || editMode == ValueConverter.EditMode.newDoc)
		{
			editMode = ValueConverter.EditMode.isEdited;
		}
	}

	/// <summary>
	/// Replaces the grid contents with the stored rows for the selected code and period from the
	/// mode's table. It runs on code change, mode change, reload, import and after a successful
	/// save.
	/// </summary>
	private void LoadRows()
	{
		string sql = string.Empty;
		// Re-entry guard: while the previous code and mode are being restored, their change events
		// land here and must do nothing.
		if (restoringSelection)
		{
			return;
		}
		if (editMode == ValueConverter.EditMode.isEdited)
		{
			// Unsaved edits are discarded only after the user confirms. Choosing No keeps both the
			// grid and the edited state, and puts back the code and mode the grid was loaded for.
			if (MessageBox.Show(StringTable.ains(1114651679), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				restoringSelection = true;
				try
				{
					codeLookUp.EditValue = loadedCode;
					modeRadioGroup.SelectedIndex = loadedModeIndex;
				}
				finally
				{
					restoringSelection = false;
				}
				return;
			}
		}
		// From here the grid counts as unedited and is emptied before the query, so a failed query
		// leaves an empty grid.
		editMode = ValueConverter.EditMode.isInUpdateMode;
		gridTable.Rows.Clear();
		// Remembered so that a later declined reload can restore this selection.
		loadedCode = codeLookUp.EditValue;
		loadedModeIndex = modeRadioGroup.SelectedIndex;
		if (modeRadioGroup.SelectedIndex.Equals(0))
		{
			tableName = StringTable.ains(1114951764);
			sql = StringTable.ains(1115598608);
		}
		else
		{
			tableName = StringTable.ains(1114955708);
			sql = StringTable.ains(1115597940);
		}
		queryRunner.SetSql(sql);
		queryRunner.AddParameter(StringTable.ains(1114637786), codeLookUp.EditValue);
		queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
		DataTable source = null;
		// A positive return from Query is handled as failure and leaves the grid empty.
		if (queryRunner.Query(tableName, ref source, true) > 0)
		{
			return;
		}
		foreach (DataRow sourceRow in source.Rows)
		{
			DataRow dataRow;
			dataRow = gridTable.NewRow();
			// The code is also copied into the original-key column. SaveRows uses it to match
			// stored rows and as the WHERE key for updates.
			dataRow[StringTable.ains(1114644440)] = ValueConverter.ToText(sourceRow[StringTable.ains(1114684745)]);
			// Loaded rows get the loaded marker, which SaveRows neither updates nor inserts until
			// a cell change replaces it.
			dataRow[StringTable.ains(1114651939)] = StringTable.ains(1114641560);
			dataRow[StringTable.ains(1114684745)] = ValueConverter.ToText(sourceRow[StringTable.ains(1114684745)]);
			dataRow[StringTable.ains(1114687429)] = ValueConverter.ToText(sourceRow[StringTable.ains(1114687429)]);
			dataRow[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(sourceRow[StringTable.ains(1114679850)]);
			dataRow[StringTable.ains(1114955595)] = ValueConverter.FromDbNull(sourceRow[StringTable.ains(1114955595)]);
			dataRow[StringTable.ains(1114654508)] = ValueConverter.ToText(sourceRow[StringTable.ains(1114654508)]);
			dataRow[StringTable.ains(1114681173)] = ValueConverter.ToText(sourceRow[StringTable.ains(1114681173)]);
			dataRow[StringTable.ains(1114680047)] = ValueConverter.ToDecimal(sourceRow[StringTable.ains(1114680047)]);
			dataRow[StringTable.ains(1114955536)] = ValueConverter.ToDecimal(sourceRow[StringTable.ains(1114955536)]);
			gridTable.Rows.Add(dataRow);
		}
	}

	/// <summary>
	/// Checks amounts, then deletes stored rows that are no longer in the grid, then updates or
	/// inserts grid rows by their flag. Example: with loaded rows A and B, the user edits B, adds C
	/// and deletes A. Stored A is not found among the original keys and is deleted, while B is
	/// found and skipped. Then B is updated where the code equals its original key, and C is
	/// inserted.
	/// </summary>
	private void SaveRows()
	{
		string errors = string.Empty;
		int processed;
		int errorCount;
		processed = 0;
		errorCount = 0;
		// Without a selected code nothing can be scoped, so save stops and returns focus to the
		// lookup.
		if (codeLookUp.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.ains(1115598148), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			codeLookUp.Focus();
			return;
		}
		ValueConverter.SetProgress(20);
		DataTable dataTable;
		dataTable = (DataTable)gridControl.DataSource;
		string text;
		text = string.Empty;
		decimal amount;
		amount = 0m;
		if (dataTable != null)
		{
			int rowIndex = 0;
			// Every row's second-price amount is checked before any write: in the first mode
			// against GetBalance, in the second against GetThreshold. If the returned value is
			// larger, for example 50 against an amount of 40, save stops with nothing changed.
			if (modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114677674)))
			{
				for (rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
				{
					text = ValueConverter.ToText(dataTable.Rows[rowIndex][StringTable.ains(1114684745)]);
					amount = ValueConverter.ToDecimal(dataTable.Rows[rowIndex][StringTable.ains(1114955536)]);
					if (reportService.GetBalance(text) > amount)
					{
						MessageBox.Show(StringTable.ains(1115380276), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
			else if (modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114679390)))
			{
				for (rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
				{
					text = ValueConverter.ToText(dataTable.Rows[rowIndex][StringTable.ains(1114684745)]);
					amount = ValueConverter.ToDecimal(dataTable.Rows[rowIndex][StringTable.ains(1114955536)]);
					if (reportService.GetThreshold(text) > amount)
					{
						MessageBox.Show(StringTable.ains(1115380276), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
		}
		// Table, source value and the select for stored rows are chosen by mode, mirroring
		// LoadRows.
		string selectSql = string.Empty;
		if (modeRadioGroup.SelectedIndex.Equals(0))
		{
			tableName = StringTable.ains(1114951764);
			sourceCode = StringTable.ains(1114652624);
			selectSql = StringTable.ains(1115598106);
		}
		else
		{
			tableName = StringTable.ains(1114955708);
			sourceCode = StringTable.ains(1114654685);
			selectSql = StringTable.ains(1115597388);
		}
		queryRunner.SetSql(selectSql);
		queryRunner.AddParameter(StringTable.ains(1114637786), codeLookUp.EditValue);
		queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
		DataTable stored = null;
		if (queryRunner.Query(tableName, ref stored, true) > 0)
		{
			return;
		}
		// Stored rows whose code FindRowIndex does not locate in the grid's original-key column
		// are deleted. A failed delete records its message and stops only this loop; the update
		// and insert loop still runs.
		foreach (object storedRow in stored.Rows)
		{
			string storedCode = ValueConverter.ToText(((DataRow)storedRow)[StringTable.ains(1114684745)]);
			if (ValueConverter.FindRowIndex(gridTable, StringTable.ains(1114644440), storedCode) != -1)
			{
				continue;
			}
			queryRunner.Begin(QueryRunner.CommandKind.Delete, tableName);
			queryRunner.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), storedCode, string.Empty);
			try
			{
				queryRunner.Execute();
			}
			catch (DatabaseException ex)
			{
				errors = errors + ex.Message + StringTable.ains(1114675397);
				errorCount++;
				break;
			}
		}
		// Progress moves within the 20 to 80 range as rows are processed.
		foreach (DataRow row in gridTable.Rows)
		{
			string originalKey = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
			string code = ValueConverter.ToText(row[StringTable.ains(1114684745)]);
			processed++;
			ValueConverter.UpdateProgress(gridTable.Rows.Count, processed, 20, 80);
			// Rows with the update marker rewrite their stored record, keyed by the original key,
			// with the current code and cell values plus a time stamp and the period.
			if (ValueConverter.ToText(row[StringTable.ains(1114651939)]).Equals(StringTable.ains(1114642200)))
			{
				queryRunner.Begin(QueryRunner.CommandKind.Update, tableName);
				queryRunner.SetValue(StringTable.ains(1114684745), code);
				queryRunner.SetValue(StringTable.ains(1114698741), codeLookUp.EditValue);
				queryRunner.SetValue(StringTable.ains(1114687429), sourceCode);
				queryRunner.SetValue(StringTable.ains(1114679850), ValueConverter.FromDbNull(row[StringTable.ains(1114679850)]));
				queryRunner.SetValue(StringTable.ains(1114955595), ValueConverter.FromDbNull(row[StringTable.ains(1114955595)]));
				queryRunner.SetValue(StringTable.ains(1114654508), ValueConverter.ToText(row[StringTable.ains(1114654508)]));
				queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
				queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]));
				queryRunner.SetValue(StringTable.ains(1114955536), ValueConverter.ToDecimal(row[StringTable.ains(1114955536)]));
				queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);
				queryRunner.SetValue(StringTable.ains(1114955520), periodStart);
				queryRunner.SetValue(StringTable.ains(1114698111), PermissionChecker.ChildSettings);
				queryRunner.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), originalKey, string.Empty);
				try
				{
					queryRunner.Execute();
					// Once the update succeeds, the insert check for this row is skipped.
					continue;
				}
				catch (DatabaseException ex)
				{
					errors = errors + ex.Message + StringTable.ains(1114675397);
					errorCount++;
					break;
				}
			}
			// Rows with the insert marker are added and also stamped with the office code. Rows
			// still carrying the loaded marker are not written.
			if (ValueConverter.ToText(row[StringTable.ains(1114651939)]).Equals(StringTable.ains(1114642196)))
			{
				queryRunner.Begin(QueryRunner.CommandKind.Insert, tableName);
				queryRunner.SetValue(StringTable.ains(1114684745), ValueConverter.ToText(row[StringTable.ains(1114684745)]));
				queryRunner.SetValue(StringTable.ains(1114698741), codeLookUp.EditValue);
				queryRunner.SetValue(StringTable.ains(1114698511), AppSettings.OfficeCode);
				queryRunner.SetValue(StringTable.ains(1114687429), sourceCode);
				queryRunner.SetValue(StringTable.ains(1114679850), ValueConverter.FromDbNull(row[StringTable.ains(1114679850)]));
				queryRunner.SetValue(StringTable.ains(1114955595), ValueConverter.FromDbNull(row[StringTable.ains(1114955595)]));
				queryRunner.SetValue(StringTable.ains(1114654508), ValueConverter.ToText(row[StringTable.ains(1114654508)]));
				queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
				queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]));
				queryRunner.SetValue(StringTable.ains(1114955536), ValueConverter.ToDecimal(row[StringTable.ains(1114955536)]));
				queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);
				queryRunner.SetValue(StringTable.ains(1114955520), periodStart);
				queryRunner.SetValue(StringTable.ains(1114698696), PermissionChecker.ChildSettings);
				try
				{
					queryRunner.Execute();
				}
				catch (DatabaseException ex)
				{
					errors = errors + ex.Message + StringTable.ains(1114675397);
					errorCount++;
					break;
				}
			}
		}
		// Resetting editMode before LoadRows keeps the reload from asking to discard edits that
		// were just saved.
		if (errorCount == 0)
		{
			NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Edit, codeLookUp.EditValue.ToString(), StringTable.ains(1115597483), string.Empty, string.Empty, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, UserName);
			ValueConverter.SetProgress(100);
			editMode = ValueConverter.EditMode.isInUpdateMode;
			LoadRows();
			RunPostSaveUpdates();
			MessageBox.Show(StringTable.ains(1114651266), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			// On failure the grid keeps its rows, editMode is set back to unedited, and the
			// collected messages are shown.
			editMode = ValueConverter.EditMode.isInUpdateMode;
			ErrorReporter.Show(StringTable.ains(1114651296), errors);
		}
	}

	/// <summary>
	/// Runs two follow-up statements for the code and period after a successful save. An exception
	/// from either is caught and discarded, so the save's success message still follows. When the
	/// second Execute returns 0, an audit entry is written.
	/// </summary>
	private void RunPostSaveUpdates()
	{
		string sql = string.Empty;
		sql = StringTable.ains(1114998765);
		queryRunner.SetSql(sql);
		queryRunner.AddParameter(StringTable.ains(1114639657), codeLookUp.EditValue);
		queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
		try
		{
			queryRunner.Execute();
		}
		catch (Exception)
		{
		}
		sql = StringTable.ains(1115597647);
		queryRunner.SetSql(sql);
		queryRunner.AddParameter(StringTable.ains(1114639657), codeLookUp.EditValue);
		queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
		try
		{
			if (queryRunner.Execute() == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Edit, string.Empty, StringTable.ains(1115596853), string.Empty, string.Empty, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, UserName);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// An empty code locks the grid and reruns InitializeData, which replaces the grid table; any
	/// other code unlocks it.
	/// </summary>
	private void UpdateLockState()
	{
		if (codeLookUp.Text.Trim().Equals(string.Empty))
		{
			SetLocked(true);
			InitializeData();
		}
		else
		{
			SetLocked(false);
		}
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// When the picker returns 1, the lookup list is reloaded and the picked code is then assigned.
	/// The assignment raises EditValueChanged, which reloads the grid.
	/// </summary>
	private void pickButton_Click(object sender, EventArgs e)
	{
		ItemPicker picker = new ItemPicker();
		if (picker.Run() == 1)
		{
			appDataService.SetupLookUpFiltered(codeLookUp, StringTable.ains(1114698946));
			codeLookUp.EditValue = picker.GetSelectedCode();
		}
	}

	/// <summary>
	/// Lock state is set before loading, so a cleared code gets a fresh, empty table before
	/// LoadRows runs.
	/// </summary>
	private void codeLookUp_EditValueChanged(object sender, EventArgs e)
	{
		UpdateLockState();
		LoadRows();
	}

	/// <summary>
	/// Suppresses the grid's own error dialog, leaving the column errors set in ValidateRow as the
	/// feedback.
	/// </summary>
	private void gridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// While a partner cell on an existing row is being edited, fills the unit from
	/// QueryFirstString of the partner and the price from the cached rate for that unit. The
	/// new-item row and other columns are skipped, and lookup failures are ignored.
	/// </summary>
	private void gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
	{
		object value = e.Value;
		string text = string.Empty;
		decimal num = 0m;
		if (gridView.IsNewItemRow(e.RowHandle) || !e.Column.FieldName.Equals(StringTable.ains(1114654508)))
		{
			return;
		}
		try
		{
			text = journalWriter.QueryFirstString(value.ToString());
			num = rateCache.GetRate(text);
			gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114681173), text);
			gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), num);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// After a committed change, sets the row's flag: an empty flag becomes the insert marker, the
	/// insert marker stays, and any other flag becomes the update marker. Example: a loaded row
	/// whose end date is edited gets the update marker, while a new row gets the insert marker and
	/// keeps it through later edits.
	/// </summary>
	private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		string text = string.Empty;
		object value = e.Value;
		string text2 = string.Empty;
		decimal num = 0m;
		try
		{
			text = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114651939)).ToString();
		}
		catch (Exception)
		{
		}
		// Changes to the flag column itself, including the flag writes below, skip this flag
		// logic.
		if (!e.Column.FieldName.Equals(StringTable.ains(1114651939)))
		{
			// A partner change also refreshes unit and price, as in CellValueChanging, so rows
			// entered on the new-item row get them too.
			if (e.Column.FieldName.Equals(StringTable.ains(1114654508)))
			{
				text2 = journalWriter.QueryFirstString(value.ToString());
				num = rateCache.GetRate(text2);
				gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114681173), text2);
				gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), num);
				if (text.Equals(string.Empty))
				{
					gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642196));
				}
				else if (!text.Equals(StringTable.ains(1114642196)))
				{
					gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642200));
				}
			}
			else if (text.Equals(string.Empty))
			{
				gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642196));
			}
			else if (!text.Equals(StringTable.ains(1114642196)))
			{
				gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642200));
			}
		}
		// Every change, flag writes included, marks the form as edited.
		MarkEdited();
	}

	/// <summary>
	/// Acts only for the code column. It rejects a non-empty code when the first selected row has a
	/// flag that is neither empty nor the loaded marker, and RecordExists returns 1 for that code
	/// in the current mode's table.
	/// </summary>
	private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string text = string.Empty;
		int num = -1;
		string text2 = string.Empty;
		string text3 = string.Empty;
		try
		{
			text = gridView.FocusedColumn.FieldName;
			num = gridView.GetSelectedRows()[0];
			text3 = gridView.GetRowCellValue(num, StringTable.ains(1114651939)).ToString();
		}
		catch (Exception)
		{
		}
		if (!text.Equals(StringTable.ains(1114684745)))
		{
			return;
		}
		try
		{
			text2 = e.Value.ToString().Trim();
		}
		catch (Exception)
		{
		}
		if (!text2.ToString().Trim().Equals(string.Empty) && !text3.Equals(string.Empty) && !text3.Equals(StringTable.ains(1114641560)) && queryRunner.RecordExists(tableName, StringTable.ains(1114684745), text2) == 1)
		{
			e.ErrorText = UiHelper.LocalizedText13;
			e.Valid = false;
		}
	}

	/// <summary>
	/// For a non-negative row handle it only clears newRowStarted; for the new-item row it records
	/// that entry has started.
	/// </summary>
	private void gridView_InitNewRow(object sender, InitNewRowEventArgs e)
	{
		string fieldName = string.Empty;
		fieldName = gridView.FocusedColumn.FieldName;
		if (e.RowHandle >= 0)
		{
			newRowStarted = false;
			return;
		}
		if (!newRowStarted && fieldName.Equals(StringTable.ains(1114684745)))
		{
			SetNewRowState(false);
		}
		newRowStarted = true;
	}

	private void SetNewRowState(bool finished)
	{
	}

	/// <summary>
	/// Checks code, start date, end date and partner. Each missing value sets its own column error,
	/// so all missing fields are flagged at once and the row is rejected. A unit equal to the local
	/// currency forces the price to 1.
	/// </summary>
	private void gridView_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		string code = string.Empty;
		string unit = string.Empty;
		string partner = string.Empty;
		object startDate = null;
		object endDate = null;
		GridColumn codeCol = gridView.Columns[StringTable.ains(1114684745)];
		GridColumn startDateCol = gridView.Columns[StringTable.ains(1114679850)];
		GridColumn partnerCol = gridView.Columns[StringTable.ains(1114654508)];
		GridColumn endDateCol = gridView.Columns[StringTable.ains(1114955595)];
		try
		{
			unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114681173)));
			code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114684745)));
			startDate = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679850));
			endDate = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114955595));
			partner = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114654508)));
		}
		catch (Exception)
		{
		}
		if (unit.Equals(AppSettings.LocalCurrency))
		{
			gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), 1);
		}
		if (code.Trim().Equals(string.Empty))
		{
			gridView.SetColumnError(codeCol, UiHelper.LocalizedText12);
			e.Valid = false;
		}
		if (startDate.ToString().Equals(string.Empty))
		{
			gridView.SetColumnError(startDateCol, UiHelper.LocalizedText14);
			e.Valid = false;
		}
		if (endDate.ToString().Equals(string.Empty))
		{
			gridView.SetColumnError(endDateCol, UiHelper.LocalizedText15);
			e.Valid = false;
		}
		if (partner.Trim().Equals(string.Empty))
		{
			gridView.SetColumnError(partnerCol, UiHelper.LocalizedText16);
			e.Valid = false;
		}
		SetNewRowState(true);
		// While the new-item row is validated, its code stays editable.
		if (e.RowHandle < 0)
		{
			codeColumn.OptionsColumn.AllowEdit = true;
		}
		newRowStarted = false;
	}

	/// <summary>
	/// Codes can be typed only on the new-item row, whose handle is negative; existing rows keep
	/// their code.
	/// </summary>
	private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			codeColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			codeColumn.OptionsColumn.AllowEdit = false;
		}
	}

	/// <summary>
	/// Progress is hidden first and activity is recorded after the save.
	/// </summary>
	private void saveButton_Click(object sender, EventArgs e)
	{
		ValueConverter.HideProgress();
		SaveRows();
		ValueConverter.SetActivity();
	}

	/// <summary>
	/// Removes the first selected row from the grid only. The stored record is deleted at the next
	/// save, because its code no longer appears among the original keys.
	/// </summary>
	private void deleteButton_Click(object sender, EventArgs e)
	{
		int num = -1;
		string text = string.Empty;
		try
		{
			num = gridView.GetSelectedRows()[0];
			text = gridView.GetRowCellValue(num, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
		}
		if (text.Equals(string.Empty))
		{
			return;
		}
		// A result of 2 from the mode's record check blocks the delete before any prompt.
		if (modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114677674)))
		{
			if (reportService.LoadRecordsDetailed(text, true) == 2)
			{
				return;
			}
		}
		else if (modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114679390)) && reportService.LoadRecords(text, true) == 2)
		{
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1115597010), text), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			gridView.DeleteRow(num);
		}
	}

	private void reloadButton_Click(object sender, EventArgs e)
	{
		LoadRows();
	}

	/// <summary>
	/// Prompts when editMode is isEdited or none. Yes saves and cancels this close, so the form
	/// stays open. Cancel keeps the form open, and No drops the edited state and lets it close.
	/// </summary>
	private void DataEntryForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (editMode == ValueConverter.EditMode.isEdited || editMode == ValueConverter.EditMode.none)
		{
			DialogResult dialogResult = MessageBox.Show(string.Format(StringTable.ains(1114654661), string.Empty), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveRows();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No)
			{
				editMode = ValueConverter.EditMode.isInUpdateMode;
			}
		}
		ValueConverter.ShowStatus(UiHelper.EmptyText);
	}

	/// <summary>
	/// After the modal import, reloads only when a code is selected.
	/// </summary>
	private void importButton_Click(object sender, EventArgs e)
	{
		new ImportForm(StringTable.ains(1114698946))
		{
			auditUser = UserName
		}.ShowDialog();
		if (!codeLookUp.Text.Trim().Equals(string.Empty))
		{
			LoadRows();
		}
	}

	/// <summary>
	/// Clears all grid rows after confirmation, so the next save deletes every stored row for the
	/// code. editMode is left unchanged.
	/// </summary>
	private void clearButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(string.Format(StringTable.ains(1115597025), codeLookUp.Text), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			gridTable.Rows.Clear();
		}
	}

	/// <summary>
	/// Disables the grid's context menu.
	/// </summary>
	private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// Switching mode reloads from the other table, first prompting if there are unsaved edits.
	/// </summary>
	private void modeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
	{
		LoadRows();
	}
}
