/*
 * Runs a multi-step export for one partner code and reports its progress on an owning form.
 * RunImport reads two account codes and the current period through a LedgerExporter, and stops
 * with a message box at the first non-empty status. It then checks the partner's barcodes and
 * name, feeds a fixed sequence of export steps into one shared RecordWriter3, and executes it. On
 * success it runs the period procedure for both codes and writes a log. Each UI change goes
 * through Control.Invoke with a parameterless UiCallback bound to a small holder object, so the
 * data a callback needs lives in that object's fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed partial class BatchImporter
{
	/// <summary>
	/// The owner of every message box, and the window whose caption and cursor the run changes; the
	/// nested helpers reach it through Importer.
	/// </summary>
	private DevExpress.XtraEditors.XtraForm ownerForm;
	private AppDataService dataService;
	private DatabaseConnection connection;
	private ScriptRunner scriptRunner = new ScriptRunner();
	private string targetPath = string.Empty;
	private FilterState filter = new FilterState();
	/// <summary>
	/// The data service is built on the same connection that RunImport hands to the exporter, so
	/// name lookups and the export use one connection object.
	/// </summary>
	public BatchImporter(DatabaseConnection connection, DevExpress.XtraEditors.XtraForm ownerForm, FilterState filter, string targetPath)
	{
		this.ownerForm = ownerForm;
		this.filter = filter;
		this.targetPath = targetPath;
		this.connection = connection;
		this.dataService = new AppDataService(this.connection);
	}
	/// <summary>
	/// Runs the barcode query for code and returns false when it fails, so RunImport stops before
	/// any export step.
	/// </summary>
	private bool LoadBarcodes(string code)
	{
		QueryContext context = new QueryContext();
		context.Importer = this;
		QueryRunner runner = new QueryRunner(ConfigValues.Session);
		runner.SetSql(StringTable.ains(1115421532));
		runner.AddParameter(StringTable.ains(1114958484), code);
		DataTable rows = null;
		context.ErrorText = string.Empty;
		// Query returns a positive count on failure and writes its error text straight into
		// context.ErrorText, which ShowError then displays; any other result counts as success.
		if (runner.Query(StringTable.ains(1114678444), ref rows, out context.ErrorText, true) > 0)
		{
			((Control)this.ownerForm).Invoke(new UiCallback(context.ShowError));
			return false;
		}
		foreach (DataRow row in rows.Rows)
		{
			ValueConverter.ToText(row[StringTable.ains(1114828820)]);
		}
		return true;
	}
	/// <summary>
	/// Every lookup failure returns right after its notice is shown, before the writer is created,
	/// because the account codes feed the later steps.
	/// </summary>
	public void RunImport()
	{
		RunState state = new RunState();
		state.Importer = this;
		state.ErrorCount = 0;
		state.StepResult = "";
		state.Summary = "";
		state.Status = "";
		LedgerExporter exporter = new LedgerExporter(this.connection, this.filter, this.targetPath);
		int failureCount = 0;
		string primaryCode = "";
		string periodValue = "";
		string partnerCode = "";
		// A non-empty Status means the read failed; the same check follows each of the three
		// reads.
		primaryCode = exporter.ReadAccountValue(StringTable.ains(1115077813), out state.Status);
		if (!state.Status.Equals(""))
		{
			SearchFailureNotice searchNotice = new SearchFailureNotice();
			searchNotice.State = state;
			searchNotice.Message = "";
			// Only two status values get a specific message; the first of them embeds the code
			// that was just read.
			if (searchNotice.State.Status.Equals(StringTable.ains(1115411550)))
			{
				searchNotice.Message = StringTable.ains(1115421456) + primaryCode + StringTable.ains(1115421649);
			}
			else
			{
				if (searchNotice.State.Status.Equals(StringTable.ains(1115412387)))
				{
					searchNotice.Message = StringTable.ains(1115421672);
				}
			}
			((Control)this.ownerForm).Invoke(new UiCallback(searchNotice.Show));
			return;
		}
		else
		{
			// Read only after the first code succeeded; each read has its own notice holder, but
			// all of them display through the owner form.
			partnerCode = exporter.ReadAccountValue(StringTable.ains(1115140411), out state.Status);
			if (!state.Status.Equals(""))
			{
				ValidateFailureNotice validateNotice = new ValidateFailureNotice();
				validateNotice.State = state;
				validateNotice.Message = "";
				if (validateNotice.State.Status.Equals(StringTable.ains(1115411550)))
				{
					validateNotice.Message = StringTable.ains(1115357218) + partnerCode + StringTable.ains(1115421649);
				}
				else
				{
					if (validateNotice.State.Status.Equals(StringTable.ains(1115412387)))
					{
						validateNotice.Message = StringTable.ains(1115357412);
					}
				}
				((Control)this.ownerForm).Invoke(new UiCallback(validateNotice.Show));
				return;
			}
			else
			{
				// This is the third read; on failure its notice text embeds the returned period
				// value.
				periodValue = exporter.ReadCurrentPeriod(out state.Status);
				if (!state.Status.Equals(""))
				{
					GetFailureNotice getNotice = new GetFailureNotice();
					getNotice.State = state;
					getNotice.Message = "";
					if (getNotice.State.Status.Equals(StringTable.ains(1115411550)))
					{
						getNotice.Message = StringTable.ains(1115357718) + periodValue + StringTable.ains(1115357951);
					}
					else
					{
						if (getNotice.State.Status.Equals(StringTable.ains(1115412387)))
						{
							getNotice.Message = StringTable.ains(1115358043);
						}
					}
					((Control)this.ownerForm).Invoke(new UiCallback(getNotice.Show));
					return;
				}
				else
				{
					// Barcodes are checked for the partner code, which is also the code later
					// passed to the orders, related-records, inventory and balance steps.
					if (!this.LoadBarcodes(partnerCode))
					{
						((Control)this.ownerForm).Invoke(new UiCallback(state.OnBarcodeLoadFailed));
						return;
					}
					// An empty name from GetNameByCode stops the run; the table text is used as a
					// format string with the partner code as its only argument.
					if (this.dataService.GetNameByCode(partnerCode).Equals(""))
					{
						ExistenceNotice existNotice = new ExistenceNotice();
						existNotice.State = state;
						existNotice.Text = StringTable.ains(1115357526);
						existNotice.Text = string.Format(existNotice.Text, partnerCode);
						((Control)this.ownerForm).Invoke(new UiCallback(existNotice.Show));
						return;
					}
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnExportStarted));
					// This three-column table is passed by reference to the related-records step,
					// together with relatedCount.
					DataTable reportTable = new DataTable(StringTable.ains(1114638785));
					reportTable.Columns.Add(StringTable.ains(1115358858));
					reportTable.Columns.Add(StringTable.ains(1114682231));
					reportTable.Columns.Add(StringTable.ains(1115009992));
					int relatedCount = 0;
					// One writer is shared by every export step; Reset runs before the first step,
					// and the writer is executed once after the last.
					RecordWriter3 writer = new RecordWriter3();
					writer.Reset();
					// The same key group goes to the related-records step and the customer-balance
					// step.
					string keyGroup = DocumentTypes.KeyGroupC;
					// Each step stores its result text in the shared state, and the matching
					// callback copies it to the caption. Invoke waits for the callback, so the
					// text is shown before the next step overwrites StepResult.
					state.StepResult = exporter.ExportItems(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnItemsExported));
					state.StepResult = exporter.ExportBranches(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnBranchesExported));
					state.StepResult = exporter.ExportDepartments(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnDepartmentsExported));
					state.StepResult = exporter.ExportLocations(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnLocationsExported));
					state.StepResult = exporter.ExportUnits(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnUnitsExported));
					state.StepResult = exporter.ExportPartners(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnPartnersExported));
					state.StepResult = exporter.ExportTaxCodes(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnTaxCodesExported));
					state.StepResult = exporter.ExportOrders(ref writer, partnerCode);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnOrdersExported));
					state.StepResult = exporter.ExportPurchaseLines(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnPurchaseLinesExported));
					state.StepResult = exporter.ExportStockLines(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnStockLinesExported));
					state.StepResult = exporter.ExportSalesLines(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnSalesLinesExported));
					state.StepResult = exporter.ExportPayments(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnPaymentsExported));
					state.StepResult = exporter.ExportRelatedRecords(ref writer, ref reportTable, ref relatedCount, partnerCode, keyGroup);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnRelatedRecordsExported));
					state.StepResult = exporter.ExportInventoryMoves(ref writer, partnerCode);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnInventoryMovesExported));
					// The customer-balance step and its caption update happen only when the
					// posting mode is 0.
					if (AppSettings.DocumentPostingMode == 0)
					{
						state.StepResult = exporter.ExportCustomerBalances(ref writer, partnerCode, keyGroup);
						((Control)this.ownerForm).Invoke(new UiCallback(state.OnCustomerBalancesExported));
					}
					state.StepResult = exporter.ExportAgingLines(ref writer);
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnAgingLinesExported));
					// relatedCount is set through the ref argument of the related-records step;
					// EndCommand runs only when it is above zero, after the caption shows the
					// aging step's result.
					if (relatedCount > 0)
					{
						((Control)this.ownerForm).Invoke(new UiCallback(state.OnRelatedRecordsPending));
						writer.EndCommand();
					}
					// A non-zero result from Execute marks the run failed and skips the period
					// procedures and the log file; Status receives the writer's out value.
					if (writer.Execute(out state.Status) != 0)
					{
						state.StepResult = StringTable.ains(1115420911);
						failureCount++;
					}
					else
					{
						// Runs for the primary code and then the partner code, and each result is
						// shown in the caption before the next one overwrites it.
						state.StepResult = exporter.RunPeriodProcedure(primaryCode);
						((Control)this.ownerForm).Invoke(new UiCallback(state.OnPrimaryPeriodRun));
						state.StepResult = exporter.RunPeriodProcedure(partnerCode);
						((Control)this.ownerForm).Invoke(new UiCallback(state.OnPartnerPeriodRun));
						state.StepResult = StringTable.ains(1115420842);
						// On both branches the caption then shows the last StepResult, so it holds
						// either the failure text or the success text.
						exporter.WriteLogFile();
					}
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnLogWritten));
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnFinished));
					// failureCount can only be 0 or 1 here: Execute returning 2 sets it to 1 and
					// selects the second summary, while returning 0 selects the first. The cursor
					// is already reset when the summary box appears.
					if (failureCount == 0)
					{
						state.Summary = StringTable.ains(1115358013);
					}
					else
					{
						state.Summary = StringTable.ains(1115420789);
					}
					((Control)this.ownerForm).Invoke(new UiCallback(state.OnSummaryReady));
					writer = null;
					return;
				}
			}
		}
	}
	private sealed partial class GetFailureNotice
	{
		/// <summary>
		/// Holders like this exist because UiCallback takes no arguments: the text and the state
		/// are set as fields before Show is bound and invoked.
		/// </summary>
		public string Message;
		public BatchImporter.RunState State;
		public GetFailureNotice()
		{
		}
		/// <summary>
		/// The owner form is reached through State.Importer, so State must be set before Show runs.
		/// </summary>
		public void Show()
		{
			MessageBox.Show(this.State.Importer.ownerForm, this.Message);
		}
	}
	private sealed partial class SearchFailureNotice
	{
		/// <summary>
		/// Same shape as GetFailureNotice; used for the first account read.
		/// </summary>
		public string Message;
		public BatchImporter.RunState State;
		public SearchFailureNotice()
		{
		}
		public void Show()
		{
			MessageBox.Show(this.State.Importer.ownerForm, this.Message);
		}
	}
	private sealed partial class RunState
	{
		/// <summary>
		/// One instance is created per RunImport call and shared by every notice and callback;
		/// Importer gives them access to the outer class's private ownerForm.
		/// </summary>
		public BatchImporter Importer;
		public int ErrorCount;
		/// <summary>
		/// Overwritten by each step; a callback shows whatever it holds at the moment the callback
		/// runs.
		/// </summary>
		public string StepResult;
		public string Summary;
		/// <summary>
		/// Filled through out arguments by the three reads and by writer.Execute; empty means
		/// success.
		/// </summary>
		public string Status;
		public RunState()
		{
		}
		// The barcodes could not be loaded (the error is already shown): the form is closed.
		public void OnBarcodeLoadFailed()
		{
			this.Importer.ownerForm.Close();
		}
		// The export starts: the form shows the wait cursor until OnFinished.
		public void OnExportStarted()
		{
			this.Importer.ownerForm.Cursor = Cursors.WaitCursor;
		}
		// Each step shows its result text in the form caption.
		private void ShowStepResult()
		{
			this.Importer.ownerForm.Text = this.StepResult;
		}
		public void OnItemsExported()
		{
			this.ShowStepResult();
		}
		public void OnBranchesExported()
		{
			this.ShowStepResult();
		}
		public void OnDepartmentsExported()
		{
			this.ShowStepResult();
		}
		public void OnLocationsExported()
		{
			this.ShowStepResult();
		}
		public void OnUnitsExported()
		{
			this.ShowStepResult();
		}
		public void OnPartnersExported()
		{
			this.ShowStepResult();
		}
		public void OnTaxCodesExported()
		{
			this.ShowStepResult();
		}
		public void OnOrdersExported()
		{
			this.ShowStepResult();
		}
		public void OnPurchaseLinesExported()
		{
			this.ShowStepResult();
		}
		public void OnStockLinesExported()
		{
			this.ShowStepResult();
		}
		public void OnSalesLinesExported()
		{
			this.ShowStepResult();
		}
		public void OnPaymentsExported()
		{
			this.ShowStepResult();
		}
		public void OnRelatedRecordsExported()
		{
			this.ShowStepResult();
		}
		public void OnInventoryMovesExported()
		{
			this.ShowStepResult();
		}
		public void OnCustomerBalancesExported()
		{
			this.ShowStepResult();
		}
		public void OnAgingLinesExported()
		{
			this.ShowStepResult();
		}
		public void OnRelatedRecordsPending()
		{
			this.ShowStepResult();
		}
		public void OnPrimaryPeriodRun()
		{
			this.ShowStepResult();
		}
		public void OnPartnerPeriodRun()
		{
			this.ShowStepResult();
		}
		public void OnLogWritten()
		{
			this.ShowStepResult();
		}
		/// <summary>
		/// Pairs with OnExportStarted and runs on both the success and the failure path after the
		/// writer has executed.
		/// </summary>
		public void OnFinished()
		{
			this.Importer.ownerForm.Cursor = Cursors.Default;
		}
		public void OnSummaryReady()
		{
			// Shows the summary text chosen from failureCount.
			MessageBox.Show(this.Importer.ownerForm, this.Summary);
		}
	}
	private sealed partial class ExistenceNotice
	{
		/// <summary>
		/// Holds text that is already formatted and includes the partner code.
		/// </summary>
		public string Text;
		public BatchImporter.RunState State;
		public ExistenceNotice()
		{
		}
		public void Show()
		{
			MessageBox.Show(this.State.Importer.ownerForm, this.Text);
		}
	}
	private sealed partial class ValidateFailureNotice
	{
		/// <summary>
		/// Used for the partner-code read.
		/// </summary>
		public string Message;
		public BatchImporter.RunState State;
		public ValidateFailureNotice()
		{
		}
		public void Show()
		{
			MessageBox.Show(this.State.Importer.ownerForm, this.Message);
		}
	}
	private sealed partial class QueryContext
	{
		/// <summary>
		/// Written through the out argument of Query, so it holds that query's error text.
		/// </summary>
		public string ErrorText;
		public BatchImporter Importer;
		public QueryContext()
		{
		}
		public void ShowError()
		{
			MessageBox.Show(this.Importer.ownerForm, this.ErrorText);
		}
	}
	/// <summary>
	/// Takes no parameters, so every callback gets its data from the object its method is bound to.
	/// </summary>
	private delegate void UiCallback();
}
