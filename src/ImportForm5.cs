/*
 * Imports rows from one sheet of a chosen workbook into a DataTable on a background thread. Each
 * row is shaped by one of five layouts, picked from the key passed to SetSourceType. The caller
 * first supplies a table through SetResultTable, and the worker copies its columns. Browsing opens
 * the workbook and lists its sheets; the process button checks the input, reopens the workbook and
 * starts the matching ImportRowsType method. Each worker reads cells by fixed column index, looks
 * up stored item data through queryRunner, fills workTable, writes an audit entry and hands
 * control back to the UI thread, where FinishImport copies workTable into resultTable for
 * GetResultTable to return.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;

/// <summary>
/// Modal import dialog. Its inputs stay locked while a run is active and are unlocked again by
/// FinishImport or FailImport, which both reset the same set of controls.
/// </summary>
public sealed class ImportForm5 : DevExpress.XtraEditors.XtraForm {

	// ==================================================
	// Deklarasi variabel / object
	// ==================================================

	#region "Deklarasi variabel / object"

	private QueryRunner queryRunner;
	/// <summary>
	/// OpenWorkbook creates this reader for the current filePath. FinishImport and FailImport close
	/// it and set it to null, so it has to be opened again before each run.
	/// </summary>
	private WorkbookReader workbookReader;
	/// <summary>
	/// Consulted at the start of every run to set canEditPrice, which decides the column layout the
	/// worker expects.
	/// </summary>
	private PermissionChecker permissionChecker;
	/// <summary>
	/// Holds the running import thread so a cancel can abort it and join it. It is set to null
	/// before each dispatch so a missing match can be detected.
	/// </summary>
	private Thread workerThread;
	/// <summary>
	/// The constructor binds these two delegates to FinishImport and FailImport.
	/// </summary>
	private WorkerCallback finishCallback;
	private WorkerCallback failCallback;
	/// <summary>
	/// Set to true when StartOrCancel locks the UI. It is cleared at the end of a worker, on cancel
	/// or in FailImport, and while it is true the FormClosing handler refuses to close the dialog.
	/// </summary>
	private bool isProcessing;
	/// <summary>
	/// True only when WorkbookReader.Open returned 0. StartOrCancel checks it right after
	/// reopening, so a file that cannot be opened ends in FailImport and no worker starts.
	/// </summary>
	private bool workbookOpened;
	/// <summary>
	/// When true, the sheet has its own price column and every later column moves one place to the
	/// right. When false, that column is absent and the price comes from priceCalculator.
	/// </summary>
	private bool canEditPrice;
	private double rowCount;
	/// <summary>
	/// Full path picked in the browse dialog, trimmed. While it is empty, StartOrCancel refuses to
	/// start.
	/// </summary>
	private string filePath = string.Empty;
	/// <summary>
	/// Collects one message per failing row during a run. If no error was added, it holds a summary
	/// text instead; the error log button shows it.
	/// </summary>
	private string logText = string.Empty;
	/// <summary>
	/// Compared against five string-table entries, both to choose formatText and to choose which
	/// worker StartOrCancel starts.
	/// </summary>
	private string sourceType = string.Empty;
	/// <summary>
	/// Text shown in lblFormat. It stays empty when SetSourceType gets a key outside the five
	/// recognised ones.
	/// </summary>
	private string formatText = string.Empty;
	/// <summary>
	/// Table owned by the caller. Its columns are the template every worker copies, and a finished
	/// or cancelled run replaces it with the rows that run built.
	/// </summary>
	private DataTable resultTable;
	/// <summary>
	/// Scratch table filled by the running worker. Its rows reach resultTable only through
	/// FinishImport, never through FailImport.
	/// </summary>
	private DataTable workTable;

	#endregion

	// ==================================================
	// Deklarasi object yang berhubungan dengan fungsi
	// ==================================================

	#region "Deklarasi object yang berhubungan dengan fungsi"

	private JournalWriter3 journalWriter;
	/// <summary>
	/// Passed unchanged as the last argument of every audit entry this form writes.
	/// </summary>
	public string logTag = string.Empty;
	private AppDataService appDataService;
	/// <summary>
	/// Supplies the unit price for an item code and unit in the local currency when the user lacks
	/// price access.
	/// </summary>
	private PriceCalculator3 priceCalculator;

	#endregion

	// ==================================================
	// Kumpulan property pada object
	// ==================================================

	#region "Kumpulan property pada object"

	public DataTable GetResultTable() {
		// Returns the table copied in by the last finished or cancelled run, or the caller's table
		// if no run has finished yet.
		return resultTable;
	}

	/// <summary>
	/// Call this before any run with a table whose columns include every name the chosen worker
	/// writes. Each worker calls resultTable.Copy() before its try blocks, so a null table makes
	/// that call throw on the worker thread.
	/// </summary>
	public void SetResultTable(DataTable table) {
		resultTable = table;
	}

	#endregion

	// ==================================================
	// Standard baku object
	// ==================================================

	#region "Standard baku object"

	public ImportForm5() {
		// Must run first so the controls used by LoadTexts and the event handlers exist.
		InitializeComponent();
		queryRunner = new QueryRunner(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		appDataService = new AppDataService(ConfigValues.Session);
		permissionChecker = new PermissionChecker();
		priceCalculator = new PriceCalculator3(ConfigValues.Session);

		// formatText is still empty at this point, so lblFormat only gets a value when the Load
		// handler calls LoadTexts again.
		LoadTexts();
		// Bound once here and kept for the form's lifetime.
		finishCallback = new WorkerCallback(FinishImport);
		failCallback = new WorkerCallback(FailImport);
		isProcessing = false;
	}

	/// <summary>
	/// Call this before the form is shown. LoadTexts copies formatText into lblFormat only from the
	/// constructor and on Load, so a later call changes which worker runs but not the label.
	/// </summary>
	public void SetSourceType(string value) {
		sourceType = value;

		// Each of the five recognised keys selects its own format description. An unknown key
		// leaves formatText as it was, and StartOrCancel then finds no worker.
		if (sourceType == StringTable.ains(1114666542)) {
			formatText = StringTable.ains(1114736541);
		} else if (sourceType == StringTable.ains(1114674986)) {
			formatText = StringTable.ains(1114919873);
		} else if (sourceType == StringTable.ains(1114675074)) {
			formatText = StringTable.ains(1114919904);
		} else if (sourceType == StringTable.ains(1114675122)) {
			formatText = StringTable.ains(1114919823);
		} else if (sourceType == StringTable.ains(1114665635)) {
			formatText = StringTable.ains(1114919853);
		}
	}

	/// <summary>
	/// Runs twice, once from the constructor and once on Load. Only the Load call sees a formatText
	/// chosen by SetSourceType.
	/// </summary>
	private void LoadTexts() {
		lblMessage.Text = StringTable.ains(1114919029);
		lblFormat.Text = formatText;
	}

	#endregion

	// ==================================================
	// Kumpulan event handler object
	// ==================================================

	#region "Kumpulan event handler object"

	private void btnBrowse_Click(object sender, System.EventArgs e) {
		// Clearing FileName first lets the empty check below tell a cancelled dialog from a picked
		// file, because the result of ShowDialog is not examined.
		openFileDialog.FileName = string.Empty;
		openFileDialog.Title = StringTable.ains(1114913377);
		openFileDialog.Multiselect = false;
		openFileDialog.Filter = StringTable.ains(1114913291);
		openFileDialog.ShowDialog();

		// A whitespace-only name counts as no choice. A real choice replaces filePath and lists
		// the new workbook's sheets at once.
		if (!openFileDialog.FileName.Trim().Equals(string.Empty)) {
			filePath = openFileDialog.FileName.Trim();
			txtFilePath.Text = filePath;

			OpenWorkbook();
		}
	}

	/// <summary>
	/// Creates a new reader for filePath on every call. On failure it shows the reader's own
	/// message and clears the path box, but filePath keeps its value, so the next start attempt
	/// tries the same file again.
	/// </summary>
	private void OpenWorkbook() {
		workbookReader = new WorkbookReader(filePath);
		// A return of 0 from Open means success; any other value counts as failure.
		workbookOpened = workbookReader.Open() == 0;
		if (!workbookOpened) {
			MessageBox.Show(workbookReader.GetErrorMessage(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			txtFilePath.Text = string.Empty;
			return;
		}

		// The sheet names go into controls, so when called from another thread the fill goes
		// through FillSheetNames on the UI thread. The else branch does the same work directly.
		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(FillSheetNames));
		} else {
			// Clearing first keeps names from an earlier workbook out of the list.
			cboSheet.Properties.Items.Clear();
			foreach (string str in workbookReader.GetSheetNames()) {
				cboSheet.Properties.Items.Add(str);
			}

			progressBar.Position = 0;
			// Hides the error log button so a log from an earlier run is not offered for the newly
			// chosen file.
			btnErrorLogs.Visible = false;
		}
	}

	/// <summary>
	/// Single handler behind the process button. When idle it checks the input and starts a worker;
	/// when the button shows the running caption it offers to cancel the active run.
	/// </summary>
	private void StartOrCancel() {
		// Read at every start, so a permission change takes effect on the next run. A wrong value
		// shifts every column read after the unit.
		canEditPrice = permissionChecker.HasAccess(StringTable.ains(1114787232), PermissionChecker.AccessLevel.View, false);
		// Taken before OpenWorkbook refills the sheet list further down.
		string str = cboSheet.Text.Trim();

		// The button caption works as the running marker for this check. It is set to this entry
		// just before the worker starts and set back by FinishImport and FailImport.
		if (btnProcess.Text.Equals(StringTable.ains(1114849736))) {
			DialogResult result = MessageBox.Show(StringTable.ains(1114849732), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			if (result == DialogResult.Yes) {
				// Abort raises ThreadAbortException inside the worker. The workers' catch blocks
				// skip Invoke for that exception, so they never wait on this UI thread, which is
				// blocked in Join.
				workerThread.Abort();
				workerThread.Join();
				workerThread = null;
				isProcessing = false;

				// The cancellation is written to the audit trail before the UI is unlocked.
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114919366), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);
				// FinishImport also copies workTable into resultTable, so rows built before the
				// abort become the result.
				FinishImport();
			}
			return;
		}

		// The three checks below run in order and each stops at the first problem with its own
		// message: no path, a file no longer on disk, no sheet chosen.
		if (filePath.Equals(string.Empty)) {
			MessageBox.Show(StringTable.ains(1114913518), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		if (!File.Exists(filePath)) {
			MessageBox.Show(StringTable.ains(1114913454), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		if (str.Equals(string.Empty)) {
			MessageBox.Show(StringTable.ains(1114913605), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		// Clearing the log means the summary test at the end of the worker sees only errors from
		// this run.
		logText = string.Empty;
		btnProcess.Enabled = this.Enabled;
		// Locks the file, sheet and first-row inputs the worker relies on, and the Close button,
		// until FinishImport or FailImport unlocks them.
		btnClose.Enabled = false;
		btnBrowse.Enabled = false;
		// The check at the top of this method compares against this caption to detect a run in
		// progress.
		btnProcess.Text = StringTable.ains(1114849736);
		chkFirstRow.Enabled = false;
		cboSheet.Enabled = false;
		isProcessing = true;

		// Reset so the null test after the dispatch can detect a sourceType that matched no
		// worker.
		workerThread = null;
		// The reader was closed and cleared at the end of the previous run, so it is opened again
		// here. This also refills the sheet list.
		OpenWorkbook();
		if (!workbookOpened) {
			FailImport();
			return;
		}
		// Five keys select five workers. The fourth key starts ImportRowsType5 and the fifth
		// starts ImportRowsType4.
		if (sourceType == StringTable.ains(1114665635)) {
			workerThread = new Thread(new ThreadStart(ImportRowsType1));
			workerThread.Start();
		} else if (sourceType == StringTable.ains(1114666542)) {
			workerThread = new Thread(new ThreadStart(ImportRowsType2));
			workerThread.Start();
		} else if (sourceType == StringTable.ains(1114674986)) {
			workerThread = new Thread(new ThreadStart(ImportRowsType3));
			workerThread.Start();
		} else if (sourceType == StringTable.ains(1114675074)) {
			workerThread = new Thread(new ThreadStart(ImportRowsType5));
			workerThread.Start();
		} else if (sourceType == StringTable.ains(1114675122)) {
			workerThread = new Thread(new ThreadStart(ImportRowsType4));
			workerThread.Start();
		}
		// No key matched, so no thread exists and FailImport restores the UI and shows the failure
		// message.
		if (workerThread == null) {
			FailImport();
		}
	}

	/// <summary>
	/// Worker for the first key. It reads the common item fields and then the source field, extra
	/// text, quantity, tax choice, optional text, tax kind, short code and flag.
	/// </summary>
	private void ImportRowsType1() {
		double total = rowCount;
		double processed = 0;
		double percent = 0;

		// Copy brings the caller's columns and rows. Clearing the rows leaves an empty table with
		// the same schema to fill.
		workTable = resultTable.Copy();
		workTable.Rows.Clear();

		// The sheet name and the first-row choice are read from controls that StartOrCancel has
		// disabled for the whole run.
		string sheetName = cboSheet.Text.Trim();
		ISheet sheet = workbookReader.GetSheet(sheetName);
		// LastRowNum is zero-based, so a sheet whose last used row has index 9 gives a total of
		// 10.
		total = sheet.LastRowNum + 1;

		// With chkFirstRow checked, row 0 is read as data; with it unchecked, row 0 is skipped.
		int firstRow = 0;
		if (!chkFirstRow.Checked) {
			firstRow = 1;
		}

		// Example: total 10 with row 0 skipped reads rows 1 to 9, and processed runs from 1 to 9.
		// The last percent is then 9 / 10 * 100 = 90; with row 0 included it reaches 100.
		for (int rowIndex = firstRow; rowIndex < total; rowIndex++) {
			processed++;

			try {
				// processed counts the rows handled, not the row index, which is why skipping row
				// 0 lowers the final percentage.
				percent = (processed / total) * 100;
			} catch (Exception) {
				percent = 1;
			}

			// Convert.ToInt32 rounds halves to the nearest even number, so 12.5 becomes 12 and
			// 13.5 becomes 14.
			SetProgress(Convert.ToInt32(percent));

			// Every field is reset for each row, so a missing cell leaves its default and never
			// the previous row's value.
			string itemCode = string.Empty;
			string field1 = string.Empty;
			string field2 = string.Empty;
			string field3 = string.Empty;
			string field4 = string.Empty;
			string typeText = string.Empty;
			string unit = string.Empty;
			decimal price = 0;
			string itemKind = string.Empty;
			string sourceTag = string.Empty;
			string extraText = string.Empty;
			string sourceField = string.Empty;
			decimal quantity = 0;
			string taxChoice = string.Empty;
			string optionalText = string.Empty;
			decimal taxKindValue = 0;
			string taxKindText = string.Empty;
			string shortCode = string.Empty;
			string flagCode = string.Empty;

			try {
				// NPOI returns null from GetRow for a row that was never written, so a blank line
				// inside the range throws here and the catch below ends the whole import. A null
				// from GetCell only leaves that one field at its default.
				ICell cell = sheet.GetRow(rowIndex).GetCell(0);
				if (cell != null) {
					itemCode = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(1);
				if (cell != null) {
					field1 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(2);
				if (cell != null) {
					field2 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(3);
				if (cell != null) {
					field3 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(4);
				if (cell != null) {
					field4 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(5);
				if (cell != null) {
					typeText = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(6);
				if (cell != null) {
					unit = cell.StringCellValue;
				}

				// With price access the price is in column 7 and each later field sits one column
				// to the right of its place in the else branch.
				if (canEditPrice) {
					cell = sheet.GetRow(rowIndex).GetCell(7);
					if (cell != null) {
						// NumericCellValue and StringCellValue each expect the matching cell type.
						// A mismatch throws and ends the run, just as a missing row does.
						price = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(8);
					if (cell != null) {
						sourceField = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						quantity = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						taxChoice = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						optionalText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						taxKindText = Convert.ToString(cell.StringCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						taxKindValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					// Column 15 accepts a number or text. A number goes through Convert.ToString,
					// so 12345 becomes "12345"; any other cell type gives an empty code.
					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						if (cell.CellType == CellType.Numeric) {
							shortCode = Convert.ToString(cell.NumericCellValue);
						} else if (cell.CellType == CellType.String) {
							shortCode = cell.StringCellValue;
						} else {
							shortCode = string.Empty;
						}
					}

					cell = sheet.GetRow(rowIndex).GetCell(16);
					if (cell != null) {
						flagCode = Convert.ToString(cell.StringCellValue);
					}
				} else {
					// Without price access the sheet has no price column. The price is computed
					// from the item code and the unit already read, in the local currency, with a
					// factor of one.
					price = priceCalculator.GetUnitPriceInCurrency(itemCode, unit, AppSettings.LocalCurrency, decimal.One);

					// From here the columns match the branch above moved one place to the left:
					// the source field is in 7 instead of 8, and so on up to the flag in 15.
					cell = sheet.GetRow(rowIndex).GetCell(7);
					if (cell != null) {
						sourceField = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(8);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						quantity = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						taxChoice = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						optionalText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						taxKindText = Convert.ToString(cell.StringCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						taxKindValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						if (cell.CellType == CellType.Numeric) {
							shortCode = Convert.ToString(cell.NumericCellValue);
						} else if (cell.CellType == CellType.String) {
							shortCode = cell.StringCellValue;
						} else {
							shortCode = string.Empty;
						}
					}

					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						flagCode = Convert.ToString(cell.StringCellValue);
					}
				}
			} catch (Exception err) {
				// The message includes the item code read so far, which is empty when column 0
				// itself failed.
				logText = logText + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + err.Message + StringTable.ains(1114675397);

				// Any error other than an abort hands control to FailImport on the UI thread.
				// After the return, no completion audit entry is written and resultTable keeps its
				// previous contents.
				if (this.InvokeRequired && !(err is ThreadAbortException)) {
					this.Invoke(new WorkerCallback(OnType1Failed));
				}
				// Returning ends the whole worker, not just the current row.
				return;
			}

			// Rows without an item code are skipped without a log entry, yet they still count
			// toward the progress percentage.
			if (!itemCode.Equals(string.Empty)) {
				bool kindFound = false;

				// The lookup can return any number of rows for the code. kindFound is set when at
				// least one comes back, and when there are several, the kind from the last row
				// wins.
				queryRunner.SetSql(StringTable.ains(1114919322));
				queryRunner.AddParameter(StringTable.ains(1114667153), itemCode);
				DataTable lookup = null;
				// A result other than 0 from Query is treated like no match, so the row falls back
				// to the kind derived from the sheet's type text.
				if (queryRunner.Query(StringTable.ains(1114852991), ref lookup, true) == 0) {
					foreach (DataRow dataRow in lookup.Rows) {
						itemKind = ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]);
						kindFound = true;
					}
				}
				// Only the result table is dropped here; queryRunner gets new SQL and parameters
				// on the next row.
				lookup = null;

				// Rows from this worker are tagged with the same key that selected it in
				// StartOrCancel.
				sourceTag = StringTable.ains(1114665635);
				DataRow newRow = workTable.NewRow();
				newRow[StringTable.ains(1114663214)] = itemCode;
				newRow[StringTable.ains(1114663420)] = field1;
				newRow[StringTable.ains(1114676363)] = field2;
				newRow[StringTable.ains(1114663320)] = field3;
				newRow[StringTable.ains(1114663316)] = field4;
				// The sheet's type text is normalised for this column. In the not-found branch it
				// is also mapped separately to become the item kind.
				newRow[StringTable.ains(1114790973)] = UiHelper.NormalizeRadioValue(typeText);
				newRow[StringTable.ains(1114663403)] = unit;
				newRow[StringTable.ains(1114680024)] = extraText;
				newRow[StringTable.ains(1114772240)] = quantity;

				// The tax choice depends on the posting mode. Selectable keeps either of two
				// recognised values and turns anything else into the first; Fixed ignores the
				// sheet and uses a third value; any other mode stores the trimmed text without
				// mapping.
				taxChoice = taxChoice.Trim();
				if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Selectable) {
					if (taxChoice.Equals(StringTable.ains(1114755820))) {
						taxChoice = UiHelper.MapSettingToChoice(taxChoice);
					} else if (taxChoice.Equals(StringTable.ains(1114922751))) {
						taxChoice = UiHelper.MapSettingToChoice(taxChoice);
					} else {
						taxChoice = UiHelper.MapSettingToChoice(StringTable.ains(1114755820));
					}
				} else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Fixed) {
					taxChoice = UiHelper.MapSettingToChoice(StringTable.ains(1114755815));
				}

				newRow[StringTable.ains(1114791164)] = taxChoice;
				// The code column is always derived from the choice just stored, so the two
				// columns agree.
				newRow[StringTable.ains(1114791119)] = UiHelper.MapChoiceToCode(taxChoice);

				optionalText = optionalText.Trim();
				// An empty optional text leaves that column at the table's default instead of
				// writing an empty string.
				if (!optionalText.Equals(string.Empty)) {
					newRow[StringTable.ains(1114735428)] = optionalText;
				}

				// Recognised tax kind texts set the numeric value to 0, 11 or 12, and two texts
				// share 12. Unrecognised text is blanked, but the numeric value read from the
				// sheet is kept.
				taxKindText = taxKindText.Trim();
				if (taxKindText.Equals(StringTable.ains(1114669486))) {
					taxKindValue = 0;
				} else if (taxKindText.Equals(StringTable.ains(1114922730))) {
					taxKindValue = 11;
				} else if (taxKindText.Equals(StringTable.ains(1114752352)) || taxKindText.Equals(StringTable.ains(1114922723))) {
					taxKindValue = 12;
				} else {
					taxKindText = string.Empty;
				}

				shortCode = shortCode.Trim();
				// Example: the code "ABCDEFGHIJKL" is cut to "ABCDEFGHIJ"; codes of 10 characters
				// or fewer pass unchanged.
				if (shortCode.Length > 10) {
					shortCode = shortCode.Substring(0, 10);
				}

				flagCode = flagCode.Trim().ToUpper();
				// The flag is upper-cased before comparing, so either case in the sheet matches.
				// Any value other than the two accepted ones is blanked.
				if (flagCode != StringTable.ains(1114674789) && flagCode != StringTable.ains(1114674782)) {
					flagCode = string.Empty;
				}

				// Both branches fill the same columns. They differ only in where the kind comes
				// from (the stored item or the sheet's type text) and in which of two values
				// records whether the lookup found the item.
				if (kindFound) {
					// A price is kept only for one kind of item. Every other kind gets 0, even
					// when the sheet or the calculator supplied a price.
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}

					newRow[StringTable.ains(1114687429)] = itemKind;
					newRow[StringTable.ains(1114771872)] = sourceTag;
					newRow[StringTable.ains(1114790955)] = sourceField;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
					// The tax value defaults to 0. It is overwritten, together with its text, only
					// for two kinds of item.
					newRow[StringTable.ains(1114773015)] = new Decimal(0);
					if (itemKind.Equals(StringTable.ains(1114680445)) || itemKind.Equals(StringTable.ains(1114674290))) {
						newRow[StringTable.ains(1114773015)] = taxKindValue;
						newRow[StringTable.ains(1114773093)] = taxKindText;
					}
					newRow[StringTable.ains(1114773049)] = shortCode;
					newRow[StringTable.ains(1114773039)] = flagCode;
				} else {
					itemKind = UiHelper.MapRadioValue(typeText);
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114771872)] = sourceTag;
					newRow[StringTable.ains(1114790955)] = sourceField;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642196);
					newRow[StringTable.ains(1114773015)] = new Decimal(0);
					if (itemKind.Equals(StringTable.ains(1114680445)) || itemKind.Equals(StringTable.ains(1114674290))) {
						newRow[StringTable.ains(1114773015)] = taxKindValue;
						newRow[StringTable.ains(1114773093)] = taxKindText;
					}
					newRow[StringTable.ains(1114773049)] = shortCode;
					newRow[StringTable.ains(1114773039)] = flagCode;
				}

				// The row is added only after every column has been set.
				workTable.Rows.Add(newRow);
			}
		}

		// When no error was logged, the log becomes a success message. It becomes a different
		// message if no row was processed at all, for example a one-row sheet with row 0 skipped,
		// where total is 1 and the loop never runs.
		if (logText.Trim().Equals(string.Empty)) {
			logText = StringTable.ains(1114918457);
			if (processed <= 0) {
				logText = StringTable.ains(1114918600);
			}
		}

		// Completion is audited only on this normal path, since the error path returned earlier.
		NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114922654), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);

		// Cleared before the callback so the dialog may close as soon as the UI is unlocked.
		isProcessing = false;

		// On the worker thread InvokeRequired is true, so FinishImport runs on the UI thread
		// through the wrapper.
		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(OnType1Finished));
		}
	}

	/// <summary>
	/// Worker for the second key. It uses the same loop, progress, error handling and completion as
	/// ImportRowsType1, but reads an extra text field, a base value and two numeric values instead
	/// of the tax, code and flag columns.
	/// </summary>
	private void ImportRowsType2() {
		double total = rowCount;
		double processed = 0;
		double percent = 0;

		workTable = resultTable.Copy();
		workTable.Rows.Clear();

		string sheetName = cboSheet.Text.Trim();
		ISheet sheet = workbookReader.GetSheet(sheetName);
		total = sheet.LastRowNum + 1;

		int firstRow = 0;
		if (!chkFirstRow.Checked) {
			firstRow = 1;
		}

		for (int rowIndex = firstRow; rowIndex < total; rowIndex++) {
			processed++;

			try {
				percent = (processed / total) * 100;
			} catch (Exception) {
				percent = 1;
			}

			SetProgress(Convert.ToInt32(percent));

			string itemCode = string.Empty;
			string field1 = string.Empty;
			string field2 = string.Empty;
			string field3 = string.Empty;
			string field4 = string.Empty;
			string field5 = string.Empty;
			string typeText = string.Empty;
			string unit = string.Empty;
			decimal price = 0;
			decimal baseValue = 0;
			string itemKind = string.Empty;
			string sourceTag = string.Empty;
			string extraText = string.Empty;
			decimal value1 = 0;
			decimal value2 = 0;

			try {
				ICell cell = sheet.GetRow(rowIndex).GetCell(0);
				if (cell != null) {
					itemCode = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(1);
				if (cell != null) {
					field1 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(2);
				if (cell != null) {
					field2 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(3);
				if (cell != null) {
					field3 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(4);
				if (cell != null) {
					field4 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(5);
				if (cell != null) {
					field5 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(6);
				if (cell != null) {
					typeText = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(7);
				if (cell != null) {
					unit = cell.StringCellValue;
				}

				// With price access the price is in column 8 and the base value in 9. Without it,
				// the base value moves to 8 and each later field one place to the left.
				if (canEditPrice) {
					cell = sheet.GetRow(rowIndex).GetCell(8);
					if (cell != null) {
						price = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						baseValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				} else {
					cell = sheet.GetRow(rowIndex).GetCell(8);
					if (cell != null) {
						baseValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					// Here the calculator runs after the remaining cells have been read. If it
					// throws, the error is logged and ends the run like a bad cell.
					price = priceCalculator.urg(itemCode, unit, AppSettings.LocalCurrency, decimal.One);
				}
			} catch (Exception err) {
				logText = logText + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + err.Message + StringTable.ains(1114675397);

				if (this.InvokeRequired && !(err is ThreadAbortException)) {
					this.Invoke(new WorkerCallback(OnType2Failed));
				}
				return;
			}

			if (!itemCode.Equals(string.Empty)) {
				bool kindFound = false;

				// The lookup is keyed by item code alone; the unit is not passed here.
				queryRunner.SetSql(StringTable.ains(1114922664));
				queryRunner.AddParameter(StringTable.ains(1114667153), itemCode);
				DataTable lookup = null;
				if (queryRunner.Query(StringTable.ains(1114852991), ref lookup, true) == 0) {
					foreach (DataRow dataRow in lookup.Rows) {
						itemKind = ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]);
						kindFound = true;
					}
				}
				lookup = null;

				// Rows are tagged with the key that selected this worker, whatever the lookup
				// found.
				sourceTag = StringTable.ains(1114666542);
				DataRow newRow = workTable.NewRow();
				newRow[StringTable.ains(1114663214)] = itemCode;
				newRow[StringTable.ains(1114663370)] = field1;
				newRow[StringTable.ains(1114663420)] = field2;
				newRow[StringTable.ains(1114676363)] = field3;
				newRow[StringTable.ains(1114663320)] = field4;
				newRow[StringTable.ains(1114663316)] = field5;
				newRow[StringTable.ains(1114790973)] = UiHelper.NormalizeRadioValue(typeText);
				newRow[StringTable.ains(1114663403)] = unit;
				// The base value, extra text and both numeric values are written for every row,
				// whatever the lookup returns.
				newRow[StringTable.ains(1114737381)] = baseValue;
				newRow[StringTable.ains(1114680024)] = extraText;
				newRow[StringTable.ains(1114783287)] = value1;
				newRow[StringTable.ains(1114783266)] = value2;

				// A found item keeps its stored kind. Otherwise the kind comes from the sheet's
				// type text, and the found marker takes the other value.
				if (kindFound) {
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114771872)] = sourceTag;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
				} else {
					itemKind = UiHelper.MapRadioValue(typeText);
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114771872)] = sourceTag;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642196);
				}

				workTable.Rows.Add(newRow);
			}
		}

		// Same summary rule as the first worker: a success text, or a different text when
		// processed stayed at 0.
		if (logText.Trim().Equals(string.Empty)) {
			logText = StringTable.ains(1114918457);
			if (processed <= 0) {
				logText = StringTable.ains(1114918600);
			}
		}

		// Audit entry for a normal finish of this layout.
		NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114922056), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);

		isProcessing = false;

		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(OnType2Finished));
		}
	}

	/// <summary>
	/// Worker for the third key. It adds a factor column and looks items up by code and unit; when
	/// the item is found, its stored unit info and source are copied into the row.
	/// </summary>
	private void ImportRowsType3() {
		double total = rowCount;
		double processed = 0;
		double percent = 0;

		workTable = resultTable.Copy();
		workTable.Rows.Clear();

		string sheetName = cboSheet.Text.Trim();
		ISheet sheet = workbookReader.GetSheet(sheetName);
		total = sheet.LastRowNum + 1;

		int firstRow = 0;
		if (!chkFirstRow.Checked) {
			firstRow = 1;
		}

		for (int rowIndex = firstRow; rowIndex < total; rowIndex++) {
			processed++;

			try {
				percent = (processed / total) * 100;
			} catch (Exception) {
				percent = 1;
			}

			SetProgress(Convert.ToInt32(percent));

			string itemCode = string.Empty;
			string field1 = string.Empty;
			string field2 = string.Empty;
			string field3 = string.Empty;
			string field4 = string.Empty;
			string field5 = string.Empty;
			string typeText = string.Empty;
			// The factor defaults to 1, not 0, when its cell is missing.
			decimal factor = decimal.One;
			string unit = string.Empty;
			decimal price = 0;
			decimal baseValue = 0;
			string itemKind = string.Empty;
			string storedUnitInfo = string.Empty;
			string storedSource = string.Empty;
			string extraText = string.Empty;
			decimal value1 = 0;
			decimal value2 = 0;

			try {
				ICell cell = sheet.GetRow(rowIndex).GetCell(0);
				if (cell != null) {
					itemCode = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(1);
				if (cell != null) {
					field1 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(2);
				if (cell != null) {
					field2 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(3);
				if (cell != null) {
					field3 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(4);
				if (cell != null) {
					field4 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(5);
				if (cell != null) {
					field5 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(6);
				if (cell != null) {
					// Column 6 holds the factor, so from here on every column is one place to the
					// right of the second worker's layout.
					factor = Convert.ToDecimal(cell.NumericCellValue);
				}

				cell = sheet.GetRow(rowIndex).GetCell(7);
				if (cell != null) {
					typeText = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(8);
				if (cell != null) {
					unit = cell.StringCellValue;
				}

				if (canEditPrice) {
					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						price = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						baseValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				} else {
					// The price is computed before the remaining cells are read. A failure in the
					// calculator ends the run through the catch.
					price = priceCalculator.urg(itemCode, unit, AppSettings.LocalCurrency, decimal.One);

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						baseValue = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				}
			} catch (Exception err) {
				logText = logText + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + err.Message + StringTable.ains(1114675397);

				if (this.InvokeRequired && !(err is ThreadAbortException)) {
					this.Invoke(new WorkerCallback(OnType3Failed));
				}
				return;
			}

			if (!itemCode.Equals(string.Empty)) {
				bool kindFound = false;

				// The lookup is keyed by item code and unit, so the same code with another unit is
				// looked up separately.
				queryRunner.SetSql(StringTable.ains(1114922081));
				queryRunner.AddParameter(StringTable.ains(1114667153), itemCode);
				queryRunner.AddParameter(StringTable.ains(1114790467), unit);

				DataTable lookup = null;
				if (queryRunner.Query(StringTable.ains(1114852991), ref lookup, true) == 0) {
					// When several rows return, the last row's kind, unit info and source win.
					foreach (DataRow dataRow in lookup.Rows) {
						itemKind = ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]);
						storedUnitInfo = ValueConverter.ToText(dataRow[StringTable.ains(1114783444)]);
						storedSource = ValueConverter.ToText(dataRow[StringTable.ains(1114771872)]);
						kindFound = true;
					}
				}
				lookup = null;

				DataRow newRow = workTable.NewRow();
				newRow[StringTable.ains(1114663214)] = itemCode;
				newRow[StringTable.ains(1114663370)] = field1;
				newRow[StringTable.ains(1114663420)] = field2;
				newRow[StringTable.ains(1114676363)] = field3;
				newRow[StringTable.ains(1114663320)] = field4;
				newRow[StringTable.ains(1114663316)] = field5;
				newRow[StringTable.ains(1114790973)] = UiHelper.NormalizeRadioValue(typeText);
				newRow[StringTable.ains(1114772204)] = factor;
				newRow[StringTable.ains(1114663403)] = unit;
				newRow[StringTable.ains(1114737381)] = baseValue;
				newRow[StringTable.ains(1114680024)] = extraText;
				newRow[StringTable.ains(1114783287)] = value1;
				newRow[StringTable.ains(1114783266)] = value2;

				// Found rows keep the stored unit info and source. New rows get an empty unit info
				// and this worker's own key as source.
				if (kindFound) {
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = storedUnitInfo;
					newRow[StringTable.ains(1114771872)] = storedSource;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
				} else {
					itemKind = UiHelper.MapRadioValue(typeText);
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = string.Empty;
					newRow[StringTable.ains(1114771872)] = StringTable.ains(1114674986);
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642196);
				}

				workTable.Rows.Add(newRow);
			}
		}

		if (logText.Trim().Equals(string.Empty)) {
			logText = StringTable.ains(1114918457);
			if (processed <= 0) {
				logText = StringTable.ains(1114918600);
			}
		}

		NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114922412), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);

		isProcessing = false;

		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(OnType3Finished));
		}
	}

	/// <summary>
	/// Worker for the fifth key. It reads six amounts after the unit and copies six stored
	/// unit-info fields and the stored source when the item is found.
	/// </summary>
	private void ImportRowsType4() {
		double total = rowCount;
		double processed = 0;
		double percent = 0;

		workTable = resultTable.Copy();
		workTable.Rows.Clear();

		string sheetName = cboSheet.Text.Trim();
		ISheet sheet = workbookReader.GetSheet(sheetName);
		total = sheet.LastRowNum + 1;

		int firstRow = 0;
		if (!chkFirstRow.Checked) {
			firstRow = 1;
		}

		for (int rowIndex = firstRow; rowIndex < total; rowIndex++) {
			processed++;

			try {
				percent = (processed / total) * 100;
			} catch (Exception) {
				percent = 1;
			}

			SetProgress(Convert.ToInt32(percent));

			string itemCode = string.Empty;
			string field1 = string.Empty;
			string field2 = string.Empty;
			string field3 = string.Empty;
			string field4 = string.Empty;
			string field5 = string.Empty;
			string typeText = string.Empty;
			// The factor defaults to 1 when its cell is missing, as in the third worker.
			decimal factor = decimal.One;
			string unit = string.Empty;
			decimal price = 0;
			string itemKind = string.Empty;

			string unitInfo1 = string.Empty;
			string unitInfo2 = string.Empty;
			string unitInfo3 = string.Empty;
			string unitInfo4 = string.Empty;
			string unitInfo5 = string.Empty;
			string unitInfo6 = string.Empty;
			decimal amount1 = 0;
			decimal amount2 = 0;
			decimal amount3 = 0;
			decimal amount4 = 0;
			decimal amount5 = 0;
			decimal amount6 = 0;
			string storedSource = string.Empty;
			string extraText = string.Empty;
			decimal value1 = 0;
			decimal value2 = 0;

			try {
				ICell cell = sheet.GetRow(rowIndex).GetCell(0);
				if (cell != null) {
					itemCode = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(1);
				if (cell != null) {
					field1 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(2);
				if (cell != null) {
					field2 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(3);
				if (cell != null) {
					field3 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(4);
				if (cell != null) {
					field4 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(5);
				if (cell != null) {
					field5 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(6);
				if (cell != null) {
					factor = Convert.ToDecimal(cell.NumericCellValue);
				}

				cell = sheet.GetRow(rowIndex).GetCell(7);
				if (cell != null) {
					typeText = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(8);
				if (cell != null) {
					unit = cell.StringCellValue;
				}

				// With price access the price is in column 9, the amounts in 10 to 15, the extra
				// text in 16 and the two values in 17 and 18. Without it, each of these moves one
				// place to the left.
				if (canEditPrice) {
					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						price = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						amount1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						amount2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						amount3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						amount4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						amount5 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						amount6 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(16);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(17);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(18);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				} else {
					// The calculated price is fetched first, so a calculator error ends the run
					// before any amount is read.
					price = priceCalculator.urg(itemCode, unit, AppSettings.LocalCurrency, decimal.One);

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						amount1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						amount2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						amount3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						amount4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						amount5 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						amount6 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(16);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(17);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				}
			} catch (Exception err) {
				logText = logText + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + err.Message + StringTable.ains(1114675397);

				if (this.InvokeRequired && !(err is ThreadAbortException)) {
					this.Invoke(new WorkerCallback(OnType4Failed));
				}
				return;
			}

			if (!itemCode.Equals(string.Empty)) {
				bool kindFound = false;

				// The lookup is keyed by code and unit, and the six unit-info fields and the
				// source come from the last row returned.
				queryRunner.SetSql(StringTable.ains(1114921537));
				queryRunner.AddParameter(StringTable.ains(1114667153), itemCode);
				queryRunner.AddParameter(StringTable.ains(1114790467), unit);
				DataTable lookup = null;
				if (queryRunner.Query(StringTable.ains(1114852991), ref lookup, true) == 0) {
					foreach (DataRow dataRow in lookup.Rows) {
						itemKind = ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]);
						unitInfo1 = ValueConverter.ToText(dataRow[StringTable.ains(1114783444)]);
						unitInfo2 = ValueConverter.ToText(dataRow[StringTable.ains(1114783438)]);
						unitInfo3 = ValueConverter.ToText(dataRow[StringTable.ains(1114783480)]);
						unitInfo4 = ValueConverter.ToText(dataRow[StringTable.ains(1114783474)]);
						unitInfo5 = ValueConverter.ToText(dataRow[StringTable.ains(1114783468)]);
						unitInfo6 = ValueConverter.ToText(dataRow[StringTable.ains(1114783462)]);
						storedSource = ValueConverter.ToText(dataRow[StringTable.ains(1114771872)]);
						kindFound = true;
					}
				}
				lookup = null;

				DataRow newRow = workTable.NewRow();
				newRow[StringTable.ains(1114663214)] = itemCode;
				newRow[StringTable.ains(1114663370)] = field1;
				newRow[StringTable.ains(1114663420)] = field2;
				newRow[StringTable.ains(1114676363)] = field3;
				newRow[StringTable.ains(1114663320)] = field4;
				newRow[StringTable.ains(1114663316)] = field5;
				newRow[StringTable.ains(1114790973)] = UiHelper.NormalizeRadioValue(typeText);
				newRow[StringTable.ains(1114772204)] = factor;
				newRow[StringTable.ains(1114663403)] = unit;
				// The six amounts are always taken from the sheet, whether or not the item was
				// found.
				newRow[StringTable.ains(1114783376)] = amount1;
				newRow[StringTable.ains(1114783370)] = amount2;
				newRow[StringTable.ains(1114783364)] = amount3;
				newRow[StringTable.ains(1114783422)] = amount4;
				newRow[StringTable.ains(1114783400)] = amount5;
				newRow[StringTable.ains(1114783394)] = amount6;
				newRow[StringTable.ains(1114680024)] = extraText;
				newRow[StringTable.ains(1114783287)] = value1;
				newRow[StringTable.ains(1114783266)] = value2;

				// A found item keeps all six stored unit-info values and its stored source. A new
				// item gets six empty values and the key that selected this worker as its source.
				if (kindFound) {
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = unitInfo1;
					newRow[StringTable.ains(1114783438)] = unitInfo2;
					newRow[StringTable.ains(1114783480)] = unitInfo3;
					newRow[StringTable.ains(1114783474)] = unitInfo4;
					newRow[StringTable.ains(1114783468)] = unitInfo5;
					newRow[StringTable.ains(1114783462)] = unitInfo6;
					newRow[StringTable.ains(1114771872)] = storedSource;
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
				} else {
					itemKind = UiHelper.MapRadioValue(typeText);
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = string.Empty;
					newRow[StringTable.ains(1114783438)] = string.Empty;
					newRow[StringTable.ains(1114783480)] = string.Empty;
					newRow[StringTable.ains(1114783474)] = string.Empty;
					newRow[StringTable.ains(1114783468)] = string.Empty;
					newRow[StringTable.ains(1114783462)] = string.Empty;
					newRow[StringTable.ains(1114771872)] = StringTable.ains(1114675122);
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642196);
				}

				workTable.Rows.Add(newRow);
			}
		}

		if (logText.Trim().Equals(string.Empty)) {
			logText = StringTable.ains(1114918457);
			if (processed <= 0) {
				logText = StringTable.ains(1114918600);
			}
		}

		NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114921102), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);

		isProcessing = false;

		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(OnType4Finished));
		}
	}

	/// <summary>
	/// Worker for the fourth key. It reads eight amounts in two groups of four, with the groups
	/// alternating across the sheet's columns, and copies four stored unit-info fields when the
	/// item is found.
	/// </summary>
	private void ImportRowsType5() {
		double total = rowCount;
		double processed = 0;
		double percent = 0;

		workTable = resultTable.Copy();
		workTable.Rows.Clear();

		string sheetName = cboSheet.Text.Trim();
		ISheet sheet = workbookReader.GetSheet(sheetName);
		total = sheet.LastRowNum + 1;

		int firstRow = 0;
		if (!chkFirstRow.Checked) {
			firstRow = 1;
		}

		for (int rowIndex = firstRow; rowIndex < total; rowIndex++) {
			processed++;

			try {
				percent = (processed / total) * 100;
			} catch (Exception) {
				percent = 1;
			}

			SetProgress(Convert.ToInt32(percent));

			string itemCode = string.Empty;
			string field1 = string.Empty;
			string field2 = string.Empty;
			string field3 = string.Empty;
			string field4 = string.Empty;
			string field5 = string.Empty;
			string typeText = string.Empty;
			decimal factor = decimal.One;
			string unit = string.Empty;
			decimal price = 0;
			string itemKind = string.Empty;

			string unitInfo1 = string.Empty;
			string unitInfo2 = string.Empty;
			string unitInfo3 = string.Empty;
			string unitInfo4 = string.Empty;
			decimal groupA1 = 0;
			decimal groupA2 = 0;
			decimal groupA3 = 0;
			decimal groupA4 = 0;
			decimal groupB1 = 0;
			decimal groupB2 = 0;
			decimal groupB3 = 0;
			decimal groupB4 = 0;
			string extraText = string.Empty;
			decimal value1 = 0;
			decimal value2 = 0;

			try {
				ICell cell = sheet.GetRow(rowIndex).GetCell(0);
				if (cell != null) {
					itemCode = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(1);
				if (cell != null) {
					field1 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(2);
				if (cell != null) {
					field2 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(3);
				if (cell != null) {
					field3 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(4);
				if (cell != null) {
					field4 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(5);
				if (cell != null) {
					field5 = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(6);
				if (cell != null) {
					factor = Convert.ToDecimal(cell.NumericCellValue);
				}

				cell = sheet.GetRow(rowIndex).GetCell(7);
				if (cell != null) {
					typeText = cell.StringCellValue;
				}

				cell = sheet.GetRow(rowIndex).GetCell(8);
				if (cell != null) {
					unit = cell.StringCellValue;
				}

				if (canEditPrice) {
					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						price = Convert.ToDecimal(cell.NumericCellValue);
					}

					// The groups alternate by column: B1, A1, B2, A2, B3, A3, B4, A4. With price
					// access the B values sit in columns 10, 12, 14 and 16 and the A values in 11,
					// 13, 15 and 17.
					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						groupB1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						groupA1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						groupB2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						groupA2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						groupB3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						groupA3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(16);
					if (cell != null) {
						groupB4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(17);
					if (cell != null) {
						groupA4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(18);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(19);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(20);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				} else {
					// Without price access everything after the unit moves one place to the left,
					// so B1 is in column 9 and the last value in 19.
					price = priceCalculator.urg(itemCode, unit, AppSettings.LocalCurrency, decimal.One);

					cell = sheet.GetRow(rowIndex).GetCell(9);
					if (cell != null) {
						groupB1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(10);
					if (cell != null) {
						groupA1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(11);
					if (cell != null) {
						groupB2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(12);
					if (cell != null) {
						groupA2 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(13);
					if (cell != null) {
						groupB3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(14);
					if (cell != null) {
						groupA3 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(15);
					if (cell != null) {
						groupB4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(16);
					if (cell != null) {
						groupA4 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(17);
					if (cell != null) {
						extraText = cell.StringCellValue;
					}

					cell = sheet.GetRow(rowIndex).GetCell(18);
					if (cell != null) {
						value1 = Convert.ToDecimal(cell.NumericCellValue);
					}

					cell = sheet.GetRow(rowIndex).GetCell(19);
					if (cell != null) {
						value2 = Convert.ToDecimal(cell.NumericCellValue);
					}
				}
			} catch (Exception err) {
				logText = logText + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + err.Message + StringTable.ains(1114675397);

				if (this.InvokeRequired && !(err is ThreadAbortException)) {
					this.Invoke(new WorkerCallback(OnType5Failed));
				}
				return;
			}

			if (!itemCode.Equals(string.Empty)) {
				bool kindFound = false;

				queryRunner.SetSql(StringTable.ains(1114921122));
				queryRunner.AddParameter(StringTable.ains(1114667153), itemCode);
				queryRunner.AddParameter(StringTable.ains(1114790467), unit);

				DataTable lookup = null;
				// Only the kind and four unit-info fields are kept from the lookup. When several
				// rows return, the last one wins.
				if (queryRunner.Query(StringTable.ains(1114852991), ref lookup, true) == 0) {
					foreach (DataRow dataRow in lookup.Rows) {
						itemKind = ValueConverter.ToText(dataRow[StringTable.ains(1114687429)]);
						unitInfo1 = ValueConverter.ToText(dataRow[StringTable.ains(1114783444)]);
						unitInfo2 = ValueConverter.ToText(dataRow[StringTable.ains(1114783438)]);
						unitInfo3 = ValueConverter.ToText(dataRow[StringTable.ains(1114783480)]);
						unitInfo4 = ValueConverter.ToText(dataRow[StringTable.ains(1114783474)]);
						ValueConverter.ToText(dataRow[StringTable.ains(1114771872)]);
						kindFound = true;
					}
				}
				lookup = null;

				DataRow newRow = workTable.NewRow();
				newRow[StringTable.ains(1114663214)] = itemCode;
				newRow[StringTable.ains(1114663370)] = field1;
				newRow[StringTable.ains(1114663420)] = field2;
				newRow[StringTable.ains(1114676363)] = field3;
				newRow[StringTable.ains(1114663320)] = field4;
				newRow[StringTable.ains(1114663316)] = field5;
				newRow[StringTable.ains(1114790973)] = UiHelper.NormalizeRadioValue(typeText);
				newRow[StringTable.ains(1114772204)] = factor;
				newRow[StringTable.ains(1114663403)] = unit;
				// The columns are written grouped, A1 to A4 and then B1 to B4, unlike the
				// alternating order in which they were read.
				newRow[StringTable.ains(1114783580)] = groupA1;
				newRow[StringTable.ains(1114783561)] = groupA2;
				newRow[StringTable.ains(1114783558)] = groupA3;
				newRow[StringTable.ains(1114783603)] = groupA4;
				newRow[StringTable.ains(1114741854)] = groupB1;
				newRow[StringTable.ains(1114741833)] = groupB2;
				newRow[StringTable.ains(1114741828)] = groupB3;
				newRow[StringTable.ains(1114741887)] = groupB4;
				newRow[StringTable.ains(1114680024)] = extraText;
				newRow[StringTable.ains(1114783287)] = value1;
				newRow[StringTable.ains(1114783266)] = value2;

				if (kindFound) {
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = unitInfo1;
					newRow[StringTable.ains(1114783438)] = unitInfo2;
					newRow[StringTable.ains(1114783480)] = unitInfo3;
					newRow[StringTable.ains(1114783474)] = unitInfo4;
					// The source column always gets this worker's key, found or not. Only the
					// kind, the four unit-info values and the found marker depend on the lookup.
					newRow[StringTable.ains(1114771872)] = StringTable.ains(1114675074);
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
				} else {
					itemKind = UiHelper.MapRadioValue(typeText);
					newRow[StringTable.ains(1114687429)] = itemKind;
					if (itemKind.Equals(StringTable.ains(1114680445))) {
						newRow[StringTable.ains(1114666534)] = price;
					} else {
						newRow[StringTable.ains(1114666534)] = new Decimal(0);
					}
					newRow[StringTable.ains(1114783444)] = string.Empty;
					newRow[StringTable.ains(1114783438)] = string.Empty;
					newRow[StringTable.ains(1114783480)] = string.Empty;
					newRow[StringTable.ains(1114783474)] = string.Empty;
					newRow[StringTable.ains(1114771872)] = StringTable.ains(1114675074);
					newRow[StringTable.ains(1114651939)] = StringTable.ains(1114642196);
				}

				workTable.Rows.Add(newRow);
			}
		}

		// Same summary rule as the other workers, set just before the audit entry.
		if (logText.Trim().Equals(string.Empty)) {
			logText = StringTable.ains(1114918457);
			if (processed <= 0) {
				logText = StringTable.ains(1114918600);
			}
		}
		NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Import, string.Empty, StringTable.ains(1114924088), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, logTag);

		isProcessing = false;

		if (this.InvokeRequired) {
			this.Invoke(new WorkerCallback(OnType5Finished));
		}
	}

	/// <summary>
	/// Called from a worker, it re-enters itself on the UI thread through Invoke, which waits until
	/// the bar has been updated. Refresh repaints at once, so the bar moves even while the worker
	/// keeps the form busy.
	/// </summary>
	private void SetProgress(int value) {
		if (progressBar.InvokeRequired) {
			ProgressCallback callback = new ProgressCallback(SetProgress);
			this.Invoke(callback, new object[] { value });
		} else {
			this.progressBar.Position = value;
			this.Refresh();
		}
	}

	/// <summary>
	/// Returns the UI to its idle state after a normal finish or a cancel, shows the error log
	/// button and publishes the run's rows.
	/// </summary>
	private void FinishImport() {
		btnProcess.Enabled = true;
		btnClose.Enabled = true;
		btnBrowse.Enabled = true;
		btnErrorLogs.Visible = true;
		btnProcess.Text = StringTable.ains(1114660336);
		progressBar.Position = 0;
		chkFirstRow.Enabled = true;
		cboSheet.Enabled = true;

		// Any error while closing is ignored, including a reader that is already null.
		try {
			workbookReader.Close3();
			workbookReader = null;
		} catch (Exception) {}

		// Copying keeps resultTable separate from workTable, which the next run replaces with a
		// fresh copy.
		resultTable = workTable.Copy();
		MessageBox.Show(this, StringTable.ains(1114793044), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	/// <summary>
	/// Same UI reset as FinishImport. It also clears isProcessing and leaves resultTable untouched,
	/// so a failed run keeps the previous result.
	/// </summary>
	private void FailImport() {
		btnProcess.Enabled = true;
		btnClose.Enabled = true;
		btnBrowse.Enabled = true;
		btnErrorLogs.Visible = true;
		btnProcess.Text = StringTable.ains(1114660336);
		progressBar.Position = 0;
		chkFirstRow.Enabled = true;
		cboSheet.Enabled = true;
		isProcessing = false;

		// Close errors are ignored here as well. On this path the reader may already be null when
		// OpenWorkbook failed to open the file.
		try {
			workbookReader.Close3();
			workbookReader = null;
		} catch (Exception) {}

		MessageBox.Show(this, StringTable.ains(1114917902), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void btnProcess_Click(object sender, System.EventArgs e) {
		StartOrCancel();
	}

	/// <summary>
	/// While a run is active the close request is cancelled. The Close button is already disabled
	/// then, so this mainly stops the window's own close command.
	/// </summary>
	private void ImportForm5_FormClosing(object sender, FormClosingEventArgs e) {
		if (isProcessing) {
			e.Cancel = true;
			return;
		}
	}

	private void btnClose_Click(object sender, System.EventArgs e) {
		this.Close();
	}

	/// <summary>
	/// Shows whatever logText holds: per-row errors from the last run, or its summary message.
	/// </summary>
	private void btnErrorLogs_Click(object sender, System.EventArgs e) {
		InfoDialog dialog = new InfoDialog(StringTable.ains(1114918074), logText);
		dialog.ShowDialog();
	}

	/// <summary>
	/// Second call of LoadTexts, so lblFormat picks up a formatText chosen by SetSourceType after
	/// construction.
	/// </summary>
	private void ImportForm5_Load(object sender, System.EventArgs e) {
		LoadTexts();
	}

	/// <summary>
	/// Builds a path from the application's startup folder plus a string-table entry and hands it
	/// to ValueConverter.FormatAmount. InitializeComponent starts this button hidden.
	/// </summary>
	private void btnProcessLogs_Click(object sender, System.EventArgs e) {
		ValueConverter.FormatAmount(Application.StartupPath + StringTable.ains(1114924253));
	}

	#endregion

	// ==================================================
	// Pendukung lain-lain
	// ==================================================

	#region "Pendukung lain-lain"

	protected override void Dispose(bool disposing) {
		// components is only disposed when the designer created a container.
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#endregion

	// ==================================================
	// Komponen yang dibuat Designer
	// ==================================================

	#region "Komponen yang dibuat Designer"

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.SimpleButton btnBrowse;
	private DevExpress.XtraEditors.TextEdit txtFilePath;
	private DevExpress.XtraEditors.LabelControl lblFilePath;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private DevExpress.XtraEditors.ComboBoxEdit cboSheet;
	private DevExpress.XtraEditors.LabelControl lblSheet;
	private DevExpress.XtraEditors.CheckEdit chkFirstRow;
	private DevExpress.XtraEditors.LabelControl lblFirstRow;
	private DevExpress.XtraEditors.SimpleButton btnProcess;
	private DevExpress.XtraEditors.ProgressBarControl progressBar;
	private DevExpress.XtraEditors.SimpleButton btnClose;
	private DevExpress.XtraEditors.SimpleButton btnErrorLogs;
	private DevExpress.XtraEditors.SimpleButton btnProcessLogs;
	private DevExpress.XtraEditors.LabelControl lblMessage;
	private DevExpress.XtraEditors.LabelControl lblTitle;
	private DevExpress.XtraEditors.LabelControl lblGuide;
	private DevExpress.XtraEditors.LabelControl lblFormatCaption;
	private DevExpress.XtraEditors.LabelControl lblFormat;
	private DevExpress.XtraEditors.LabelControl lblNotes;

	/// <summary>
	/// Designer layout. It places the controls, hides btnProcessLogs, btnErrorLogs and lblGuide at
	/// first, sets the sheet list to accept only listed values, and wires the Click, FormClosing
	/// and Load handlers.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager r = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm5));
		this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
		this.lblFilePath = new DevExpress.XtraEditors.LabelControl();
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.cboSheet = new DevExpress.XtraEditors.ComboBoxEdit();
		this.lblSheet = new DevExpress.XtraEditors.LabelControl();
		this.chkFirstRow = new DevExpress.XtraEditors.CheckEdit();
		this.lblFirstRow = new DevExpress.XtraEditors.LabelControl();
		this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
		this.lblMessage = new DevExpress.XtraEditors.LabelControl();
		this.lblTitle = new DevExpress.XtraEditors.LabelControl();
		this.lblGuide = new DevExpress.XtraEditors.LabelControl();
		this.lblFormatCaption = new DevExpress.XtraEditors.LabelControl();
		this.lblFormat = new DevExpress.XtraEditors.LabelControl();
		this.lblNotes = new DevExpress.XtraEditors.LabelControl();
		this.btnProcessLogs = new DevExpress.XtraEditors.SimpleButton();
		this.btnErrorLogs = new DevExpress.XtraEditors.SimpleButton();
		this.btnClose = new DevExpress.XtraEditors.SimpleButton();
		this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
		this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize) (this.txtFilePath.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.cboSheet.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.chkFirstRow.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.progressBar.Properties)).BeginInit();
		this.SuspendLayout();
		this.txtFilePath.Location = new System.Drawing.Point(99, 260);
		this.txtFilePath.Name = StringTable.ains(1114740248);
		this.txtFilePath.Properties.ReadOnly = true;
		this.txtFilePath.Size = new System.Drawing.Size(244, 20);
		this.txtFilePath.TabIndex = 9;
		this.lblFilePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lblFilePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblFilePath.Location = new System.Drawing.Point(11, 263);
		this.lblFilePath.Name = StringTable.ains(1114685097);
		this.lblFilePath.Size = new System.Drawing.Size(85, 13);
		this.lblFilePath.TabIndex = 21;
		this.lblFilePath.Text = StringTable.ains(1114740232);
		this.cboSheet.Location = new System.Drawing.Point(99, 286);
		this.cboSheet.Name = StringTable.ains(1114918191);
		this.cboSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.cboSheet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cboSheet.Size = new System.Drawing.Size(156, 20);
		this.cboSheet.TabIndex = 22;
		this.lblSheet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lblSheet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblSheet.Location = new System.Drawing.Point(11, 289);
		this.lblSheet.Name = StringTable.ains(1114676483);
		this.lblSheet.Size = new System.Drawing.Size(85, 13);
		this.lblSheet.TabIndex = 23;
		this.lblSheet.Text = StringTable.ains(1114918361);
		this.chkFirstRow.Location = new System.Drawing.Point(97, 312);
		this.chkFirstRow.Name = StringTable.ains(1114909028);
		this.chkFirstRow.Properties.Caption = string.Empty;
		this.chkFirstRow.Size = new System.Drawing.Size(56, 19);
		this.chkFirstRow.TabIndex = 24;
		this.lblFirstRow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lblFirstRow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblFirstRow.Location = new System.Drawing.Point(11, 315);
		this.lblFirstRow.Name = StringTable.ains(1114676699);
		this.lblFirstRow.Size = new System.Drawing.Size(85, 13);
		this.lblFirstRow.TabIndex = 25;
		this.lblFirstRow.Text = StringTable.ains(1114918347);
		this.progressBar.Location = new System.Drawing.Point(46, 347);
		this.progressBar.Name = StringTable.ains(1114851870);
		this.progressBar.Size = new System.Drawing.Size(381, 18);
		this.progressBar.TabIndex = 28;
		this.lblMessage.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.lblMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblMessage.Location = new System.Drawing.Point(12, 34);
		this.lblMessage.Name = StringTable.ains(1114637205);
		this.lblMessage.Size = new System.Drawing.Size(453, 142);
		this.lblMessage.TabIndex = 35;
		this.lblMessage.Text = StringTable.ains(1114663959);
		this.lblTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblTitle.Location = new System.Drawing.Point(12, 9);
		this.lblTitle.Name = StringTable.ains(1114684504);
		this.lblTitle.Size = new System.Drawing.Size(226, 19);
		this.lblTitle.TabIndex = 34;
		this.lblTitle.Text = StringTable.ains(1114924272);
		this.lblGuide.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblGuide.Appearance.ForeColor = System.Drawing.Color.Red;
		this.lblGuide.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.lblGuide.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.lblGuide.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.lblGuide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblGuide.Location = new System.Drawing.Point(12, 194);
		this.lblGuide.Name = StringTable.ains(1114909630);
		this.lblGuide.Size = new System.Drawing.Size(453, 31);
		this.lblGuide.TabIndex = 37;
		this.lblGuide.Text = StringTable.ains(1114909612);
		this.lblGuide.Visible = false;
		this.lblFormatCaption.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (8.25), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblFormatCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lblFormatCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblFormatCaption.Location = new System.Drawing.Point(11, 231);
		this.lblFormatCaption.Name = StringTable.ains(1114685316);
		this.lblFormatCaption.Size = new System.Drawing.Size(85, 13);
		this.lblFormatCaption.TabIndex = 38;
		this.lblFormatCaption.Text = StringTable.ains(1114924177);
		this.lblFormat.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (8.25), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblFormat.Appearance.ForeColor = System.Drawing.Color.Red;
		this.lblFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblFormat.Location = new System.Drawing.Point(102, 231);
		this.lblFormat.Name = StringTable.ains(1114924164);
		this.lblFormat.Size = new System.Drawing.Size(363, 13);
		this.lblFormat.TabIndex = 39;
		this.lblFormat.Text = StringTable.ains(1114678098);
		this.lblNotes.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblNotes.Appearance.ForeColor = System.Drawing.Color.Red;
		this.lblNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.lblNotes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.lblNotes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.lblNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblNotes.Location = new System.Drawing.Point(12, 182);
		this.lblNotes.Name = StringTable.ains(1114685431);
		this.lblNotes.Size = new System.Drawing.Size(453, 41);
		this.lblNotes.TabIndex = 40;
		this.lblNotes.Text = StringTable.ains(1114918302);
		this.btnProcessLogs.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (8.25), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.btnProcessLogs.Appearance.Options.UseFont = true;
		this.btnProcessLogs.Image = ((System.Drawing.Image) (r.GetObject(StringTable.ains(1114908841))));
		this.btnProcessLogs.Location = new System.Drawing.Point(12, 433);
		this.btnProcessLogs.Name = StringTable.ains(1114909023);
		this.btnProcessLogs.Size = new System.Drawing.Size(127, 30);
		this.btnProcessLogs.TabIndex = 36;
		this.btnProcessLogs.Text = StringTable.ains(1114917470);
		this.btnProcessLogs.Visible = false;
		this.btnProcessLogs.Click += new System.EventHandler(this.btnProcessLogs_Click);
		this.btnErrorLogs.Image = ((System.Drawing.Image) (r.GetObject(StringTable.ains(1114795151))));
		this.btnErrorLogs.Location = new System.Drawing.Point(246, 433);
		this.btnErrorLogs.Name = StringTable.ains(1114795187);
		this.btnErrorLogs.Size = new System.Drawing.Size(127, 30);
		this.btnErrorLogs.TabIndex = 30;
		this.btnErrorLogs.Text = StringTable.ains(1114795169);
		this.btnErrorLogs.Visible = false;
		this.btnErrorLogs.Click += new System.EventHandler(this.btnErrorLogs_Click);
		this.btnClose.Image = ((System.Drawing.Image) (r.GetObject(StringTable.ains(1114686932))));
		this.btnClose.Location = new System.Drawing.Point(379, 433);
		this.btnClose.Name = StringTable.ains(1114686969);
		this.btnClose.Size = new System.Drawing.Size(84, 30);
		this.btnClose.TabIndex = 29;
		this.btnClose.Text = StringTable.ains(1114686952);
		this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		this.btnProcess.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), (float) (9.75), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.btnProcess.Appearance.Options.UseFont = true;
		this.btnProcess.Image = ((System.Drawing.Image) (r.GetObject(StringTable.ains(1114663999))));
		this.btnProcess.Location = new System.Drawing.Point(189, 383);
		this.btnProcess.Name = StringTable.ains(1114642899);
		this.btnProcess.Size = new System.Drawing.Size(95, 32);
		this.btnProcess.TabIndex = 26;
		this.btnProcess.Text = StringTable.ains(1114660336);
		this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
		this.btnBrowse.Image = ((System.Drawing.Image) (r.GetObject(StringTable.ains(1114664146))));
		this.btnBrowse.Location = new System.Drawing.Point(349, 258);
		this.btnBrowse.Name = StringTable.ains(1114664188);
		this.btnBrowse.Size = new System.Drawing.Size(78, 24);
		this.btnBrowse.TabIndex = 10;
		this.btnBrowse.Text = StringTable.ains(1114664160);
		this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF((float) (6), (float) (13));
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(477, 468);
		this.Controls.Add(this.lblNotes);
		this.Controls.Add(this.lblFormat);
		this.Controls.Add(this.lblFormatCaption);
		this.Controls.Add(this.lblGuide);
		this.Controls.Add(this.btnProcessLogs);
		this.Controls.Add(this.lblMessage);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.btnErrorLogs);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.btnProcess);
		this.Controls.Add(this.lblFirstRow);
		this.Controls.Add(this.chkFirstRow);
		this.Controls.Add(this.lblSheet);
		this.Controls.Add(this.cboSheet);
		this.Controls.Add(this.lblFilePath);
		this.Controls.Add(this.btnBrowse);
		this.Controls.Add(this.txtFilePath);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon) (r.GetObject(StringTable.ains(1114676726))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.ains(1114924213);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.ains(1114917486);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportForm5_FormClosing);
		this.Load += new System.EventHandler(this.ImportForm5_Load);
		((System.ComponentModel.ISupportInitialize) (this.txtFilePath.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.cboSheet.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.chkFirstRow.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.progressBar.Properties)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Same work as the direct branch in OpenWorkbook, packaged without parameters so it fits
	/// WorkerCallback for Invoke from another thread.
	/// </summary>
	private void FillSheetNames() {
		cboSheet.Properties.Items.Clear();
		foreach (string str in workbookReader.GetSheetNames()) {
			cboSheet.Properties.Items.Add(str);
		}

		progressBar.Position = 0;
		btnErrorLogs.Visible = false;
	}

	/// <summary>
	/// These parameterless wrappers let each worker marshal its own failure or completion to
	/// FailImport or FinishImport through WorkerCallback.
	/// </summary>
	private void OnType1Failed() {
		FailImport();
	}

	private void OnType1Finished() {
		FinishImport();
	}

	private void OnType2Failed() {
		FailImport();
	}

	private void OnType2Finished() {
		FinishImport();
	}

	private void OnType3Failed() {
		FailImport();
	}

	private void OnType3Finished() {
		FinishImport();
	}

	private void OnType4Failed() {
		FailImport();
	}

	private void OnType4Finished() {
		FinishImport();
	}

	private void OnType5Failed() {
		FailImport();
	}

	private void OnType5Finished() {
		FinishImport();
	}

	#endregion

	/// <summary>
	/// Parameterless delegate used for every cross-thread call back to the UI except progress
	/// updates.
	/// </summary>
	private delegate void WorkerCallback();
	/// <summary>
	/// Carries the percentage when SetProgress re-invokes itself on the UI thread.
	/// </summary>
	private delegate void ProgressCallback(int p0);
}
