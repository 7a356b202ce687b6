/*
 * Loads a key's rows into the entry grid, reprices those rows, handles row commands and deletes
 * the whole document. LoadRows fills EntryTable from ClientService and binds it to gridControl.
 * RecalculateRows and ApplyDiscountToRows read that table back from gridControl.DataSource,
 * rewrite the price, amount, rate and fee columns, then call ComputeSummary. DeleteDocument queues
 * reversal and delete commands on one RecordWriter3 through several helpers, then runs them with a
 * single Execute. The helpers report a failed load through the shared rowsLoadFailed flag. The
 * grid handlers read the selected row's cells inside try/catch and treat an empty code as no
 * selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;

public sealed partial class CommissionForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Cleared when the delete batch starts and set by WriteDetailRows or WriteLineItems when their
	/// Fill fails. DeleteDocument checks it just before Execute, so one failed load stops the whole
	/// batch from running.
	/// </summary>
	private bool rowsLoadFailed;

	/// <summary>
	/// Fetches the rows for key, rebuilds EntryTable and copies each fetched row into a new entry
	/// row with its own line key and a recomputed amount. When Fill returns a value above zero, the
	/// method returns before BuildEntryTable, so the grid keeps its old table.
	/// </summary>
	void LoadRows(string key)
	{
		this.ClientService.Prepare(StringTable.Get(1115389922));
		this.ClientService.AddParameter(StringTable.Get(1114698231), key);

		DataRow row;
		DataTable source = null;
		if (this.ClientService.Fill(StringTable.Get(1114678444), ref source, true) > 0)
			return;

		this.BuildEntryTable();

		if (source != null) {
			for (int i = 0; i < source.Rows.Count; i++) {
				decimal quantity, price;
				string type;
				decimal discount;
				string code = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663675)]);
				type = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114682231)]);
				// The counter goes up once per row, so two rows built within the same clock tick
				// still get different line keys.
				this.lineCounter++;
				price = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114663786)]);
				quantity = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1115374515)]);
				discount = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760780)]);
				// The line key joins the same separator, the customer text, the current tick count
				// and the running counter.
				string lineKey = StringTable.Get(1114678098) + this.CustomerEditor.Text + StringTable.Get(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + lineCounter.ToString();

				row = EntryTable.NewRow();
				row[StringTable.Get(1114679833)] = (object)lineKey;
				row[StringTable.Get(1114638846)] = (object)StringTable.Get(1114642196);
				row[StringTable.Get(1114769599)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114769599)]);
				row[StringTable.Get(1114682231)] = (object)type;
				row[StringTable.Get(1114698683)] = (object)ValueConverter.ToDate(source.Rows[i][StringTable.Get(1114698683)]);
				row[StringTable.Get(1114663675)] = (object)code;
				row[StringTable.Get(1114645252)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114645252)]);
				// One quantity value is written into three separate columns of the new row.
				row[StringTable.Get(1114698715)] = (object)quantity;
				row[StringTable.Get(1115372148)] = (object)quantity;
				row[StringTable.Get(1115387144)] = (object)quantity;
				row[StringTable.Get(1114663655)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663655)]);
				row[StringTable.Get(1114663786)] = (object)price;
				row[StringTable.Get(1114760780)] = (object)discount;
				row[StringTable.Get(1114760946)] = (object)new decimal(0);
				row[StringTable.Get(1114760883)] = (object)new decimal(0);
				row[StringTable.Get(1114761076)] = (object)new decimal(0);
				// The amount is the price less a percentage discount, times the quantity, rounded
				// to AppSettings.DecimalPlaces. For example, price 200, discount 10 and quantity 3
				// give (200 - 10/100*200) * 3 = 540.
				row[StringTable.Get(1114637804)] = (object)System.Math.Round((price - discount / 100 * price) * quantity, AppSettings.DecimalPlaces);
				row[StringTable.Get(1114760759)] = (object)ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760759)]);
				// The row's own key column now holds the new line key, so the source row's key is
				// kept in this separate column.
				row[StringTable.Get(1115372050)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114679833)]);
				row[StringTable.Get(1114676363)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114676363)]);
				row[StringTable.Get(1115415788)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1115415788)]);
				row[StringTable.Get(1114663320)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663320)]);
				// The fee is computed from the amount, rate and code columns read from the source
				// row, not from the amount just recomputed for this row.
				row[StringTable.Get(1114833634)] = (object)this.ClockService.CalculateFee(ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114637804)]), ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760759)]), ValueConverter.ToText(source.Rows[i][StringTable.Get(1114773093)]));
				row[StringTable.Get(1114769751)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114769751)]);
				row[StringTable.Get(1114769789)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114887198)]);
				row[StringTable.Get(1115372093)] = (object)ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1115372093)]);
				row[StringTable.Get(1114887458)] = ValueConverter.ToDbValue(source.Rows[i][StringTable.Get(1114887458)]);
				row[StringTable.Get(1114771203)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114771203)]);
				// This column later supplies the rate code that ApplyDiscountToRows reads and
				// rewrites.
				row[StringTable.Get(1114887174)] = (object)ValueConverter.ToText(source.Rows[i][StringTable.Get(1114773093)]);

				EntryTable.Rows.Add(row);
			}
		}

		// The table is bound only after all rows are added. The other methods get it back by
		// casting gridControl.DataSource to DataTable.
		this.gridControl.DataSource = (object)EntryTable;
		this.ComputeSummary();

		source = null;
	}
	/// <summary>
	/// Reprices every grid row through ClockService.ComputePrice using the supplier, the type text
	/// and the rate editor. It then recomputes each amount and sets the state marker. It does
	/// nothing unless IsNew is set.
	/// </summary>
	void RecalculateRows()
	{
		DataTable table = (DataTable)this.gridControl.DataSource;

		string code = string.Empty;
		string group = string.Empty;
		string unit = string.Empty;
		decimal price = 0;
		decimal quantity = 0;

		// This return comes before UpdateDiscountEnabled, so the rate editor's enabled state is
		// left alone for records that are not new.
		if (!IsNew) return;

		this.UpdateDiscountEnabled();

		if (table == null) return;

		foreach (DataRow row in table.Rows) {

			row.BeginEdit();

			code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
			unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
			quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
			group = ValueConverter.ToText(row[StringTable.Get(1114769751)]);

			// Rows with an empty group use the ComputePrice overload without a group argument.
			if (group.Equals(string.Empty)) {
				// ToString is called on SupplierLookup.EditValue, so that value must be non-null
				// here.
				price = ClockService.ComputePrice(code, this.SupplierLookup.EditValue.ToString(), unit, quantity, this.TypeCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue));
			} else {
				price = ClockService.ComputePrice(code, this.SupplierLookup.EditValue.ToString(), unit, quantity, this.TypeCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue), group);
			}

			price = System.Math.Round(price, AppSettings.DecimalPlaces);

			row[StringTable.Get(1114663786)] = (object)price;
			// Uses the same discount formula as LoadRows, but with the new rounded price and the
			// row's stored discount and quantity.
			row[StringTable.Get(1114637804)] = (object)System.Math.Round((price - ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]) / 100 * price) * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), AppSettings.DecimalPlaces);
			// Sets this marker on every row without a check. ApplyDiscountToRows, by contrast,
			// leaves rows that still carry the LoadRows marker unchanged.
			row[StringTable.Get(1114638846)] = (object)StringTable.Get(1114642200);

			row.EndEdit();
		}

		this.ComputeSummary();
		this.ComputeRoundedAmount(null, null);
	}
	/// <summary>
	/// Disables the rate editor when TypeCombo shows AppSettings.NonTaxText and enables it for any
	/// other text.
	/// </summary>
	void UpdateDiscountEnabled()
	{
		if (this.TypeCombo.Text.Equals(AppSettings.NonTaxText)) {
			this.rateEdit.Enabled = false;
		} else {
			this.rateEdit.Enabled = true;
		}
	}
	/// <summary>
	/// Rewrites each row's rate, fee and rate code according to StatusCombo and DefaultText, then
	/// refreshes the summary and the rounded amount.
	/// </summary>
	void ApplyDiscountToRows()
	{
		DataTable dt = (DataTable)this.gridControl.DataSource;

		string code = string.Empty;
		string rateCode = string.Empty;
		decimal amount, fee;
		decimal rate;

		if (dt == null) return;

		foreach (DataRow row in dt.Rows) {

			row.BeginEdit();

			code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
			rateCode = ValueConverter.ToText(row[StringTable.Get(1114887174)]);

			// Only this status value computes a fee. The other two branches write the same values:
			// zero rate, zero fee and an empty code.
			if (this.StatusCombo.Text.Equals(StringTable.Get(1115022791))) {

				amount = ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
				fee = (decimal)0;

				// DefaultText picks where the rate comes from: the per-item rate, the form's
				// Balance and Tag, the customer's rate, or the AppSettings defaults. Each branch
				// passes the row's stored amount to the same CalculateFee call.
				if (this.DefaultText.Equals(StringTable.Get(1114680445))) {
					rate = this.ClockService.GetItemRate(code, out rateCode);
					fee = this.ClockService.CalculateFee(amount, rate, rateCode);
				} else if (this.DefaultText.Equals(StringTable.Get(1114674242))) {
					rate = this.Balance;
					rateCode = this.Tag;
					fee = this.ClockService.CalculateFee(amount, rate, rateCode);
				} else if (this.DefaultText.Equals(StringTable.Get(1114674298))) {
					rate = this.ClockService.GetCustomerRate(this.CustomerEditor.Text, out rateCode);
					fee = this.ClockService.CalculateFee(amount, rate, rateCode);
				} else {
					rate = AppSettings.DefaultRate;
					rateCode = AppSettings.DefaultRateCode;
					fee = this.ClockService.CalculateFee(amount, rate, rateCode);
				}
				row[StringTable.Get(1114760759)] = rate;
				row[StringTable.Get(1114833634)] = fee;
				row[StringTable.Get(1114887174)] = rateCode;

			} else if (this.StatusCombo.Text.Equals(StringTable.Get(1114841010))) {
				row[StringTable.Get(1114760759)] = (decimal)0;
				row[StringTable.Get(1114833634)] = (decimal)0;
				row[StringTable.Get(1114887174)] = string.Empty;
			} else {
				row[StringTable.Get(1114760759)] = (decimal)0;
				row[StringTable.Get(1114833634)] = (decimal)0;
				row[StringTable.Get(1114887174)] = string.Empty;
			}

			// Rows still holding the marker set by LoadRows keep it. Every other row gets the
			// marker that RecalculateRows uses.
			if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196))) {
				row[StringTable.Get(1114638846)] = (object)StringTable.Get(1114642200);
			}

			row.EndEdit();
		}

		this.ComputeSummary();
		this.ComputeRoundedAmount(null, null);
	}

	/// <summary>
	/// In Tampil mode, this writes the name and memo and switches to Hapus without touching the
	/// database. In Transaksi or Ubah mode, it builds one writer batch of reversals and deletes,
	/// runs it, and on success logs, refreshes and switches to Hapus. Any other mode only runs the
	/// record load.
	/// </summary>
	void DeleteDocument(bool confirm)
	{
		// The edit permission is checked only for Transaksi and Ubah. Tampil mode skips it.
		if (formMode == ValueConverter.EditMode.Transaksi || formMode == ValueConverter.EditMode.Ubah) {
			if (!this.Defaults.CheckAccess(StringTable.Get(1115387347), PermissionChecker.AccessLevel.Edit, true, out this.Title)) {
				return;
			}
		}

		string message = string.Empty;
		string recordId = this.RecordId.Trim();
		string name = this.nameEdit.Text.Trim();
		ValueConverter.SetProgress(0);

		// A return value of 2 from LoadRecordsWithTotal ends the delete before any confirmation is
		// shown.
		if (this.Exporter.LoadRecordsWithTotal(recordId, confirm) == 2) {
			return;
		}

		// The message text depends on the mode. In any other mode it stays empty, but the Yes/No
		// box is still shown.
		if (confirm) {
			if (this.formMode == ValueConverter.EditMode.Tampil)
				message = string.Format(StringTable.Get(1115369465), name);
			else if (formMode == ValueConverter.EditMode.Transaksi || formMode == ValueConverter.EditMode.Ubah)
				message = string.Format(StringTable.Get(1114827241), name);

			if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
		}

		if (this.formMode == ValueConverter.EditMode.Tampil) {
			ValueConverter.SetProgress(50);

			// The name is compared in upper case against a fixed text and is written to ItemSource
			// only when it differs.
			if (this.nameEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
				this.ItemSource.WriteValue(name);
			}

			this.ExtraSource.WriteValue(this.Memo);

			formMode = ValueConverter.EditMode.Hapus;
			this.ApplyModeButtons();

			ValueConverter.SetProgress(100);
		} else if (formMode == ValueConverter.EditMode.Transaksi || formMode == ValueConverter.EditMode.Ubah) {
			// Every command below is only queued on this writer. Nothing reaches the database
			// until Execute, so a return before that discards the whole batch.
			RecordWriter3 writer = new RecordWriter3();
			string error = string.Empty;
			writer.Begin();
			// Clearing the flag here keeps a failure from an earlier call from blocking this one.
			this.rowsLoadFailed = false;

			ValueConverter.SetProgress(30);

			this.Translator.WriteHeader(recordId, ref writer);

			// Detail rows are reversed only in the AllLinked posting mode.
			if (AppSettings.Posting == AppSettings.PostingMode.AllLinked) {
				this.WriteDetailRows(recordId, ref writer);
			}

			this.ClockService.PostReversal(recordId, this.TargetCode, StringTable.Get(1114675194), ref writer);

			ValueConverter.SetProgress(50);

			// WriteLineItems runs its select through this same writer and may set rowsLoadFailed.
			this.WriteLineItems(recordId, ref writer);

			ValueConverter.SetProgress(60);

			// The two deletes below remove the record from the ListKey and SaveKey tables, keyed
			// by the trimmed record id.
			writer.SetCommand(RecordWriter3.BatchAction.Delete, this.ListKey);
			writer.AddKey(StringTable.Get(1114679816), StringTable.Get(1114673589), recordId, string.Empty);
			writer.AddBatch();

			ValueConverter.SetProgress(80);

			writer.SetCommand(RecordWriter3.BatchAction.Delete, this.SaveKey);
			writer.AddKey(StringTable.Get(1114679816), StringTable.Get(1114673589), recordId, string.Empty);
			writer.AddBatch();

			// The error text is still empty at this point, because Execute has not run yet.
			if (this.rowsLoadFailed) {
				message = string.Format(StringTable.Get(1115244322), name);
				ErrorReporter.Show(message, error);
				return;
			}

			// A result of 0 counts as success. Any other value shows the error text that Execute
			// returned.
			int result = writer.Execute(out error);
			writer = null;

			if (result == 0) {
				// The audit entry is skipped when the form runs as an external call.
				if (!this.IsExternalCall) {
					NoOpHelper.Log(NoOpHelper.AuditAction.Koreksi, this.TargetCode, StringTable.Get(1115389066), string.Empty, recordId, NoOpHelper.AuditSource.Upd, PermissionChecker.ChildSettings, AppSettings.BranchCode, ValueConverter.GetMachineName(), AppSettings.UserName, System.DateTime.Now, AppInfo.AppName, System.Windows.Forms.Application.ProductVersion, this.Title);
				}

				this.RefreshOpenForms();

				if (this.nameEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
					this.ItemSource.WriteValue(name);
				}

				this.ExtraSource.WriteValue(this.Memo);

				formMode = ValueConverter.EditMode.Hapus;
				this.ApplyModeButtons();

				ValueConverter.SetProgress(100);
			} else {
				message = string.Format(StringTable.Get(1115244322), name);
				ErrorReporter.Show(message, error);
			}
		}
	}
	/// <summary>
	/// For each stored detail row of the record, this queues a stock movement, a link posting and a
	/// delete keyed by the row's line key.
	/// </summary>
	void WriteDetailRows(string recordId, ref RecordWriter3 writer)
	{
		string lineKey = string.Empty;

		this.ClientService.Prepare(StringTable.Get(1115389101));
		this.ClientService.AddParameter(StringTable.Get(1114698231), recordId);

		DataTable rows = null;
		// A failed Fill ends this step and marks the load as failed, so the batch is not
		// executed.
		if (this.ClientService.Fill(StringTable.Get(1114678444), ref rows, true) > 0) { this.rowsLoadFailed = true; return; }

		foreach (DataRow row in rows.Rows) {
			lineKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
			string reference = ValueConverter.ToText(row[StringTable.Get(1115389434)]);
			// The movement quantity is the quantity column times a second column. For example, 4
			// and 12 give 48.
			this.ClockService.PostMovement(ValueConverter.ToText(row[StringTable.Get(1114773296)]), this.PaymentType, ValueConverter.ToText(row[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) * ValueConverter.ToDecimal(row[StringTable.Get(1115389417)]), ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]), reference, true, ref writer);
			this.ClockService.PostLink(lineKey, recordId, ValueConverter.ToText(row[StringTable.Get(1114773296)]), ref writer);

			writer.SetCommand(RecordWriter3.BatchAction.Delete, StringTable.Get(1115389337));
			writer.AddKey(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
			writer.AddBatch();
		}
	}
	/// <summary>
	/// Works like WriteDetailRows but also filters by target and queues no movement. A failed Fill
	/// returns here without setting rowsLoadFailed.
	/// </summary>
	void WriteSubRows(string recordId, string target, ref RecordWriter3 writer)
	{
		string lineKey = string.Empty;

		this.ClientService.Prepare(StringTable.Get(1115389325));
		this.ClientService.AddParameter(StringTable.Get(1114698231), recordId);
		this.ClientService.AddParameter(StringTable.Get(1115388664), target);

		DataTable rows = null;
		if (this.ClientService.Fill(StringTable.Get(1114678444), ref rows, true) > 0) return;

		foreach (DataRow row in rows.Rows) {
			lineKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
			this.ClockService.PostLink(lineKey, recordId, ValueConverter.ToText(row[StringTable.Get(1115002902)]), ref writer);

			writer.SetCommand(RecordWriter3.BatchAction.Delete, StringTable.Get(1115389337));
			writer.AddKey(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
			writer.AddBatch();
		}
	}
	/// <summary>
	/// Runs its select through the writer itself, then queues a balance posting per line plus
	/// further postings chosen by the posting mode. A failed Fill sets rowsLoadFailed, while a null
	/// table just returns.
	/// </summary>
	void WriteLineItems(string recordId, ref RecordWriter3 writer)
	{
		DataTable rows;
		string query = StringTable.Get(1115388651);

		rows = null;

		writer.SetAction(RecordWriter3.BatchAction.Select);
		writer.SetQuery(query);
		writer.AddParameter(StringTable.Get(1114679816), recordId);

		if (writer.Fill(ref rows) > 0) { this.rowsLoadFailed = true; return; }
		if (rows == null) return;

		foreach (DataRow row in rows.Rows) {
			// Each line gets a balance posting with zero as the last amount.
			this.ClockService.PostBalance(ValueConverter.ToText(row[StringTable.Get(1115374021)]), ValueConverter.ToText(row[StringTable.Get(1115097335)]), ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(row[StringTable.Get(1115374067)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), decimal.Zero, ref writer);

			// AllLinked adds a link and a movement, and Separate adds a transfer. Any other mode
			// leaves only the balance posting.
			if (AppSettings.Posting == AppSettings.PostingMode.AllLinked) {
				this.ClockService.PostLink(ValueConverter.ToText(row[StringTable.Get(1114644440)]), recordId, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
				this.ClockService.PostMovement(ValueConverter.ToText(row[StringTable.Get(1114663214)]), this.PaymentType, ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]), ValueConverter.ToText(row[StringTable.Get(1114682231)]), false, ref writer);
			} else if (AppSettings.Posting == AppSettings.PostingMode.Separate) {
				this.ClockService.PostTransfer(ValueConverter.ToText(row[StringTable.Get(1114644440)]), ValueConverter.ToText(row[StringTable.Get(1114684745)]), ValueConverter.ToText(row[StringTable.Get(1115077813)]), ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1115288874)]), ref writer);
			}
		}

		rows = null;
	}

	/// <summary>
	/// Shows the wait indicator while CheckEditorState runs.
	/// </summary>
	void EndWork(object sender, EventArgs e)
	{
		ValueConverter.ShowWait();
		this.CheckEditorState();
		ValueConverter.HideWait();
	}
	/// <summary>
	/// Needs Add access. In Transaksi or Tampil mode it only shows a message. In any other mode it
	/// resets the form to Tampil, clears the fields and focuses the name editor.
	/// </summary>
	void CancelEdit(object sender, EventArgs e)
	{
		if (!this.Defaults.CheckAccess(StringTable.Get(1115387347), PermissionChecker.AccessLevel.Add, true, out this.Title)) {
			return;
		}

		if (this.formMode == ValueConverter.EditMode.Transaksi || this.formMode == ValueConverter.EditMode.Tampil) {
			MessageBox.Show(string.Format(StringTable.Get(1114701672), this.nameEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
		} else {
			this.formMode = ValueConverter.EditMode.Tampil;
			this.ResetFields();
			this.ApplyModeButtons();
			this.ResetText();

			this.nameEdit.Focus();
		}
	}
	/// <summary>
	/// The toolbar path always asks for confirmation before deleting.
	/// </summary>
	void OnDeleteDocumentClick(object sender, EventArgs e)
	{
		ValueConverter.ShowWait();
		this.DeleteDocument(true);
		ValueConverter.HideWait();
	}

	void CloseForm(object sender, EventArgs e)
	{
		this.Close();
	}
	/// <summary>
	/// Any failure while reading the selection, such as no selected row or a null cell, leaves code
	/// empty and leads to the information message.
	/// </summary>
	void DeleteSelectedRow(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		string lineKey = string.Empty;

		try {
			rowHandle = this.gridView.GetSelectedRows()[0];

			code = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			lineKey = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
		} catch (Exception) { }

		if (code.Equals(string.Empty)) {
			MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		if (MessageBox.Show(string.Format(StringTable.Get(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			// After the delete, the same handle is selected again, which picks whichever row now
			// holds it.
			this.gridView.DeleteRow(rowHandle);
			this.gridView.SelectRow(rowHandle);
			// Detail rows tied to the deleted line key are removed too, and the remaining grid
			// rows are renumbered before the summary is recomputed.
			UiHelper.RemoveRowsMatchingCode(this.DetailTable, lineKey);
			ValueConverter.Renumber((DataTable)this.gridControl.DataSource);

			this.ComputeSummary();
		}
	}
	/// <summary>
	/// Opens DetailForm for the selected row, passing a total of unit value times quantity. It
	/// refuses when no row is selected or the row has a blocked status.
	/// </summary>
	void EditSelectedRow(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		string status = string.Empty;
		string state = string.Empty;
		string lineKey = string.Empty;
		decimal quantity = 0;
		decimal unitValue = 0;

		try {
			rowHandle = this.gridView.GetSelectedRows()[0];

			code = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			lineKey = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
			this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();

			status = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			// Empty quantity and unit value cells read as 0, so the state after them is still read.
			quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
			state = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
			unitValue = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));

		} catch (Exception) { }

		if (code.Equals(string.Empty)) {
			MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		if (status.Equals(StringTable.Get(1114674954))) {
			MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		// For example, a unit value of 2.5 and a quantity of 4 give a total of 10.
		decimal total = unitValue * quantity;
		DetailForm detail = new DetailForm(code, lineKey, null, this.RecordId, total, this.TargetCode, state, this.DetailTable, this.SummaryTable);
		detail.SetPaymentType(this.PaymentCombo.Text);
		detail.ShowDialog();

		// Only a dialog that reports changes resets the mode and marks the form busy.
		if (detail.HasChanges()) {
			this.ResetModeIfNeeded();
			this.IsBusy = true;
		}
	}
	/// <summary>
	/// Reads the selected row, stores its code, unit and type in PendingCache, sets whether
	/// NameColumn can be edited, enables the search and reload buttons by row values, and loads the
	/// picture and payment list for the code.
	/// </summary>
	void GridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		string unit;
		string status = string.Empty;
		string flag = string.Empty;
		string type = string.Empty;

		unit = string.Empty;
		decimal price = 0;
		decimal discount = 0;

		try {
			rowHandle = this.gridView.GetSelectedRows()[0];

			code = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			status = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
			type = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769580)).ToString();
			flag = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769789)).ToString();
			// This second read replaces the first, so type and PendingCache hold this column's
			// value.
			type = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();

			unit = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
			// If a conversion here throws, the catch skips the PendingCache updates below, but
			// code and status keep the values already read.
			price = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)));
			discount = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760780)));


			this.PendingCache.SetCode(code);
			this.PendingCache.SetUnit(unit);
			this.PendingCache.SetType(type);
		} catch (System.Exception) { }

		// rowHandle stays -1 when no row is selected. In that case the name column is editable
		// only while the items tab is shown.
		if (rowHandle < 0) {
			if (this.DetailTabs.SelectedTabPage == this.ItemsTab) {
				this.NameColumn.OptionsColumn.AllowEdit = true;
			} else {
				this.NameColumn.OptionsColumn.AllowEdit = false;
			}
		} else {
			this.NameColumn.OptionsColumn.AllowEdit = false;
		}

		// The IsSaved flag triggers one summary recompute and is then cleared.
		if (this.IsSaved == true) {
			this.ComputeSummary();
			this.IsSaved = false;
		}

		// An empty code disables both buttons and returns before the picture and repository are
		// loaded.
		if (code.Equals(string.Empty)) {
			this.SearchButton.Enabled = false;
			this.ReloadButton.Enabled = false;
			return;
		}

		if (status.Equals(StringTable.Get(1114675194))) {
			this.SearchButton.Enabled = true;
		} else {
			this.SearchButton.Enabled = false;
		}

		if (flag.Equals(StringTable.Get(1115388814))) {
			this.ReloadButton.Enabled = true;
		} else {
			this.ReloadButton.Enabled = false;
		}

		this.NameColumn.OptionsColumn.AllowEdit = false;

		this.Subtotal = price;
		this.NetAmount = discount;
		this.Barcode = unit;

		// Shows the picture and caption for the code and refills the payment repository from a
		// query on that code.
		this.Validator.LoadPictureAndCaption(code, this.ProductPicture, this.ShippingLabel);
		this.Binder.FillRepositoryByQuery(this.PaymentRepository, code);
	}
}
