/*
 * Part of the record edit form. It turns the form's fields and detail grids into insert, update
 * and delete commands on a shared RecordWriter3, and it handles the toolbar buttons, grid editing,
 * line pricing, running totals and the markup and margin fields. Grid edit handlers write a
 * row-state value into each changed row. ApplyRowChanges later reads that state to choose insert,
 * update or key-only update for the row. Price and quantity edits recompute a line total, and
 * RecalculateTotals then sums that column across codeTable, historyTable and detailTable. Several
 * methods share the dataAccess runner, lastNameQuery and the counters itemCheckedCount and
 * itemTotal.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class RecordEditForm : XtraForm {
	/// <summary>
	/// Adds the header command to the writer: an insert when aliasEdit is empty, otherwise an
	/// update. If the trimmed name no longer equals lastNameQuery, it also queues one key update
	/// for each row found under the old name. It returns -1 only when that lookup query reports a
	/// positive result, and 0 otherwise.
	/// </summary>
	private int BuildSaveBatch(ref RecordWriter3 writer) {
		int num = -1;
		DataTable dataTable = null;
		string text = string.Empty;
		string newCode = string.Empty;
		num = -1;
		if (this.aliasEdit.Text.Equals(string.Empty)) {
			this.itemCheckedCount++;
			// The code joins AppSettings.OfficeCode, the trimmed name and DateTime.Now.Ticks, so two
			// saves of the same name still get different codes.
			newCode = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656);
			// The insert and update branches write the same columns. The update also replaces the
			// key column with a freshly generated code.
			writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747711));
			writer.SetValue(StringTable.ains(1114679833), newCode);
			writer.SetValue(StringTable.ains(1114663675), this.nameEdit.Text.Trim());
			writer.SetValue(StringTable.ains(1114663655), (this.categoryCombo.EditValue).ToString());
			writer.SetValue(StringTable.ains(1114770329), this.orderCountEdit.EditValue);
			// This column is always written as the literal 1, in both branches.
			writer.SetValue(StringTable.ains(1114770324), 1);
			// An email that is blank or whitespace only is stored as DBNull rather than as an
			// empty string.
			if (!this.emailEdit.Text.Trim().Equals(string.Empty)) {
				writer.SetValue(StringTable.ains(1114663625), this.emailEdit.Text);
			} else {
				writer.SetValue(StringTable.ains(1114663625), DBNull.Value);
			}
			writer.SetValue(StringTable.ains(1114770309), this.remarksText.EditValue);
			writer.SetValue(StringTable.ains(1114770358), this.outcomeDepartmentLookup.EditValue);
			writer.SetValue(StringTable.ains(1114682231), StringTable.ains(1114675178));
			writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
			writer.EndCommand();
		} else {
			newCode = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656);
			writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
			writer.SetValue(StringTable.ains(1114663675), this.nameEdit.Text.Trim());
			writer.SetValue(StringTable.ains(1114679833), newCode);
			writer.SetValue(StringTable.ains(1114663655), (this.categoryCombo.EditValue).ToString());
			writer.SetValue(StringTable.ains(1114770329), this.orderCountEdit.EditValue);
			writer.SetValue(StringTable.ains(1114770324), 1);
			if (!this.emailEdit.Text.Trim().Equals(string.Empty)) {
				writer.SetValue(StringTable.ains(1114663625), this.emailEdit.Text);
			} else {
				writer.SetValue(StringTable.ains(1114663625), DBNull.Value);
			}
			writer.SetValue(StringTable.ains(1114770309), this.remarksText.EditValue);
			writer.SetValue(StringTable.ains(1114770358), this.outcomeDepartmentLookup.EditValue);
			writer.SetValue(StringTable.ains(1114682231), StringTable.ains(1114675178));
			writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
			// The update targets the row whose key equals originalKeyEdit.Text and whose
			// status-like column holds the same constant written just above. A row with another
			// value in that column is not matched.
			writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), this.originalKeyEdit.Text, StringTable.ains(1114745452));
			writer.AddWhere(StringTable.ains(1114682231), StringTable.ains(1114673589), StringTable.ains(1114675178), string.Empty);
			writer.EndCommand();
		}
		// The rename path only runs when the name was edited. It looks up rows by the previous
		// name, lastNameQuery, not by the new one.
		if (!this.nameEdit.Text.Trim().Equals(this.lastNameQuery)) {
			text = StringTable.ains(1114787190);
			// This replaces the form's shared dataAccess runner. Later calls such as
			// ApplyRowChanges run against this new instance.
			this.dataAccess = new QueryRunner(ConfigValues.Session);
			this.dataAccess.SetSql(text);
			this.dataAccess.AddParameter(StringTable.ains(1114773181), this.lastNameQuery);
			dataTable = null;
			// When the query returns a positive value, the method returns -1. The header command
			// queued above stays in the writer.
			if (this.dataAccess.Query(StringTable.ains(1114747711), ref dataTable, true) > 0) {
				return num;
			}
			// The counter restarts at 0 so that each rewritten row gets a distinct suffix. For
			// example, three rows get suffixes 1, 2 and 3 on top of the same tick value.
			this.itemCheckedCount = 0;
			foreach (DataRow row in dataTable.Rows) {
				this.itemCheckedCount++;
				newCode = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemCheckedCount.ToString();
				writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
				writer.SetValue(StringTable.ains(1114644440), newCode);
				writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), ValueConverter.ToText(row[StringTable.ains(1114644440)]), string.Empty);
				writer.EndCommand();
			}
		}
		return 0;
	}

	/// <summary>
	/// Syncs one detail table with its stored rows. printDoc selects codeTable, historyTable or
	/// detailTable; any other value gives null. Stored rows are fetched by the trimmed name and
	/// printDoc, and each stored key missing from the in-memory table gets a delete command. Each
	/// in-memory row is then handled by its row-state column: one value queues an insert, a second
	/// queues a full update keyed on the old key, and a third queues an update that only changes
	/// the key. The method returns 0 on every path.
	/// </summary>
	private int ApplyRowChanges(ref RecordWriter3 writer, string printDoc) {
		DataTable dataTable = null;
		dataTable = (printDoc.Equals(StringTable.ains(1114684731)) ? this.codeTable : (printDoc.Equals(StringTable.ains(1114770109)) ? this.historyTable : (printDoc.Equals(StringTable.ains(1114770103)) ? this.detailTable : null)));
		string deleteObjCodeList = string.Empty;
		string text = string.Empty;
		string keyJOKeyID = string.Empty;
		this.dataAccess.SetSql(StringTable.ains(1114775059));
		this.dataAccess.AddParameter(StringTable.ains(1114773181), this.nameEdit.Text.Trim());
		this.dataAccess.AddParameter(StringTable.ains(1114667188), printDoc);
		DataTable dataTable2 = null;
		// A positive query result ends the method before any delete or row command is queued.
		if (this.dataAccess.Query(StringTable.ains(1114747848), ref dataTable2, true) > 0) {
			return 0;
		}
		if (dataTable2 != null) {
			foreach (DataRow row in dataTable2.Rows) {
				string text2 = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				if (ValueConverter.FindRowIndex(dataTable, StringTable.ains(1114679833), text2) == -1) {
					writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747848));
					writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), text2, string.Empty);
					writer.EndCommand();
				}
			}
		}
		// With no matching table there are no rows to write, so only the deletes above were
		// possible.
		if (dataTable == null) {
			return 0;
		}
		// itemTotal counts every row, including rows with no recognised state. The suffix
		// therefore reflects the row's position: the fourth row gets 4 even if rows one to three
		// were unchanged.
		this.itemTotal = 0;
		foreach (DataRow row2 in dataTable.Rows) {
			text = ValueConverter.ToText(row2[StringTable.ains(1114638846)]);
			keyJOKeyID = ValueConverter.ToText(row2[StringTable.ains(1114773296)]);
			this.itemTotal++;
			if (text.Equals(StringTable.ains(1114642196))) {
				// A new key is built from the office code, name, printDoc, the row's item key, the
				// current ticks and the row position. The parts are joined by the separator from
				// StringTable.
				deleteObjCodeList = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + printDoc + StringTable.ains(1114678098) + keyJOKeyID + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemTotal.ToString();
				writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747848));
				writer.SetValue(StringTable.ains(1114679833), deleteObjCodeList);
				writer.SetValue(StringTable.ains(1114663675), this.nameEdit.Text.Trim());
				writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(row2[StringTable.ains(1114773296)]));
				writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row2[StringTable.ains(1114698715)]));
				writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row2[StringTable.ains(1114663655)]));
				writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row2[StringTable.ains(1114663786)]));
				writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row2[StringTable.ains(1114637804)]));
				writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
				writer.SetValue(StringTable.ains(1114700248), printDoc);
				writer.EndCommand();
			} else if (text.Equals(StringTable.ains(1114642200))) {
				// The row's current key locates the stored row, and the update then gives it a
				// newly generated key.
				deleteObjCodeList = ValueConverter.ToText(row2[StringTable.ains(1114679833)]);
				string newCode = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + printDoc + StringTable.ains(1114678098) + keyJOKeyID + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemTotal.ToString();
				writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747848));
				writer.SetValue(StringTable.ains(1114663675), this.nameEdit.Text.Trim());
				writer.SetValue(StringTable.ains(1114679833), newCode);
				writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(row2[StringTable.ains(1114773296)]));
				writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row2[StringTable.ains(1114698715)]));
				writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row2[StringTable.ains(1114663655)]));
				writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row2[StringTable.ains(1114663786)]));
				writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row2[StringTable.ains(1114637804)]));
				writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
				writer.SetValue(StringTable.ains(1114700248), printDoc);
				writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), deleteObjCodeList, string.Empty);
				writer.EndCommand();
			} else if (text.Equals(StringTable.ains(1114641560))) {
				deleteObjCodeList = ValueConverter.ToText(row2[StringTable.ains(1114679833)]);
				string newCode = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.nameEdit.Text.Trim() + StringTable.ains(1114678098) + printDoc + StringTable.ains(1114678098) + keyJOKeyID + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemTotal.ToString();
				writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747848));
				writer.SetValue(StringTable.ains(1114679833), newCode);
				writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), deleteObjCodeList, string.Empty);
				writer.EndCommand();
			}
		}
		return 0;
	}

	/// <summary>
	/// Despite the name, this handler saves the record.
	/// </summary>
	private void HandleRefreshClick(object sender, EventArgs e) {
		this.SaveRecord();
	}

	private void HandleCloseClick(object sender, EventArgs e) {
		Close();
	}

	/// <summary>
	/// The dialog opens only when the permission check passes. Afterwards the combo is refilled so
	/// entries added in the dialog can be picked.
	/// </summary>
	private void HandleAddItemClick(object sender, EventArgs e) {
		if (this.authorizer.HasAccess(StringTable.ains(1114775210), PermissionChecker.AccessLevel.View, true)) {
			CategoryEditForm categoryForm = new CategoryEditForm();
			categoryForm.ShowDialog();
			this.comboLoader.FillLfnCombo(this.secondComboEdit);
			this.RefreshModeState();
		}
	}

	/// <summary>
	/// Same pattern as HandleAddItemClick, with a different permission key, dialog and combo.
	/// </summary>
	private void HandleAddPartnerClick(object sender, EventArgs e) {
		if (this.authorizer.HasAccess(StringTable.ains(1114775207), PermissionChecker.AccessLevel.View, true)) {
			DetailDialog2 detailDialog = new DetailDialog2();
			detailDialog.ShowDialog();
			this.comboLoader.FillLfrCombo(this.categoryCombo2);
			this.RefreshModeState();
		}
	}

	private void HandleOpenReportClick(object sender, EventArgs e) {
		ReportForm28 reportForm = new ReportForm28();
		reportForm.ShowDialog();
	}

	/// <summary>
	/// FileName is cleared before the dialog opens, so a cancelled dialog leaves it empty and the
	/// current photo is kept.
	/// </summary>
	private void HandleChooseImageClick(object sender, EventArgs e) {
		this.imageDialog.FileName = string.Empty;
		this.imageDialog.Title = StringTable.ains(1114775380);
		this.imageDialog.Multiselect = false;
		this.imageDialog.Filter = StringTable.ains(1114775423);
		this.imageDialog.ShowDialog();
		if (!this.imageDialog.FileName.Trim().Equals(string.Empty)) {
			this.photoEdit.Image = Image.FromFile(this.imageDialog.FileName);
		}
		this.RefreshModeState();
	}

	private void HandleClearImageClick(object sender, EventArgs e) {
		this.photoEdit.Image = null;
		this.RefreshModeState();
	}

	/// <summary>
	/// After the user confirms, the form is reset. When editMode is not 0, the record is then
	/// reloaded by lastNameQuery, which discards unsaved edits instead of clearing the screen.
	/// </summary>
	private void HandleConfirmCloseClick(object sender, EventArgs e) {
		if (!(MessageBox.Show(string.Format(StringTable.ains(1114775396)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
		{
			if (this.editMode == 0) {
				this.ResetForm();
			} else {
				this.ResetForm();
				this.LoadRecord(this.lastNameQuery);
			}
		}
	}

	/// <summary>
	/// Marks an item-grid row as changed. An edit to any column except the key, state and name
	/// columns makes a keyless row an insert (its name cell gets the separator value). A keyed row
	/// that is not already an insert becomes an update. If reading the cells throws, the key and
	/// state stay empty, so the row is treated as new.
	/// </summary>
	private void OnCellValueChanged(object sender, CellValueChangedEventArgs e) {
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		try {
			text3 = e.Column.FieldName;
			text = (this.itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833))).ToString();
			text2 = (this.itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846))).ToString();
		} catch (Exception) {
		}
		if (!text3.Equals(StringTable.ains(1114679833)) && !text3.Equals(StringTable.ains(1114638846)) && !text3.Equals(StringTable.ains(1114663675))) {
			if (text.Equals(string.Empty)) {
				this.itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663675), StringTable.ains(1114678098));
				this.itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
			} else if (!text2.Equals(StringTable.ains(1114642196))) {
				this.itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
			}
		}
		this.RefreshModeState();
	}

	/// <summary>
	/// Rejects a value that is non-empty but whitespace only. For example, "  " fails while ""
	/// passes. If the cell cannot be read, the row is accepted.
	/// </summary>
	private void OnValidateRow(object sender, ValidateRowEventArgs e) {
		string text = string.Empty;
		try {
			text = (this.itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114770223))).ToString();
		} catch (Exception) {
			return;
		}
		if (!text.Equals(string.Empty)) {
			if (text.Trim().Equals(string.Empty)) {
				e.Valid = false;
				MessageBox.Show(StringTable.ains(1114775346), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}

	/// <summary>
	/// NoAction stops the grid's own error handling, so the message shown by OnValidateRow is the
	/// only feedback.
	/// </summary>
	private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e) {
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// Deletes the first selected item row straight from the database through dataAccess, not
	/// through the writer batch. With no selection, the index or ToString call throws and the user
	/// is told to select a row.
	/// </summary>
	private void HandleDeleteRecordClick(object sender, EventArgs e) {
		int num = -1;
		string text = string.Empty;
		try {
			num = this.itemsGridView.GetSelectedRows()[0];
			text = (this.itemsGridView.GetRowCellValue(num, StringTable.ains(1114679833))).ToString();
		} catch (Exception) {
			MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1114775498)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			try {
				this.dataAccess.Begin(QueryRunner.CommandKind.Delete, StringTable.ains(1114747656));
				this.dataAccess.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), text, string.Empty);
				// The audit entry is written only when Execute returns 0.
				if (this.dataAccess.Execute() == 0) {
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Delete, this.nameEdit.Text, StringTable.ains(1114775485), NoOpHelper.AuditSource.Screen, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.StatusText);
				}
				this.itemsGridView.DeleteRow(num);
			} catch (Exception ex) {
				MessageBox.Show(string.Format(StringTable.ains(1114689102), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		this.RefreshModeState();
	}

	/// <summary>
	/// Keeps a detail line's fields consistent after an edit. Choosing an item fills the product
	/// code, currency, quantity and unit price. Editing the quantity or unit price recomputes the
	/// line total as unit price times quantity, both taken as absolute values. Any changed line not
	/// already marked as an insert is marked as an update, and the form totals are always
	/// recomputed at the end.
	/// </summary>
	private void OnLineCellValueChanged(object sender, CellValueChangedEventArgs e) {
		object value = e.Value;
		string text2 = string.Empty;
		decimal d = default(decimal);
		decimal d2 = default(decimal);
		decimal d3 = default(decimal);
		string productCode = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		int num = -1;
		try {
			text5 = (this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846))).ToString();
		} catch (Exception) {
		}
		if (e.Column.FieldName.Equals(StringTable.ains(1114773296))) {
			text4 = e.Value.ToString();
			text4 = this.currentItem.aumi();
			productCode = this.currentItem.eid();
			text2 = this.currentItem.eie();
			d = this.currentItem.auml();
			// Quantity defaults to 1 and num to -1 when the row cells cannot be read, so a fresh
			// row takes the new-line branch below.
			d2 = decimal.One;
			try {
				d2 = Convert.ToDecimal(this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
				num = Convert.ToInt32(this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
			} catch (Exception) {
			}
			// The unit price is converted into AppSettings.LocalCurrency for the line's currency,
			// with a factor of 1.
			d = this.changeTracker.GetUnitPriceInCurrency(text4, text2, AppSettings.LocalCurrency, decimal.One);
			string empty = string.Empty;
			// When num is 0 or less, the line is treated as new: it gets the insert state if it
			// has none, and its key is cleared so ApplyRowChanges generates one.
			if (num <= 0) {
				if (text5.Equals(string.Empty)) {
					this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
				}
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), empty);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), productCode);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), text2);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), d2);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), d);
			} else {
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), productCode);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), text2);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), d2);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), d);
			}
			this.comboLoader.FillRepositoryByQuery(this.firstRepositoryCombo, text4);
		}
		else if (e.Column.FieldName.Equals(StringTable.ains(1114698715))) {
			try {
				text4 = (this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296))).ToString();
				text2 = (this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655))).ToString();
				// Quantity edit: for example, -3 becomes 3. With a unit price of 12.50, the total
				// is 37.50 and the unit price is also refreshed from changeTracker.
				d2 = Math.Abs(Convert.ToDecimal(value));
				d = this.changeTracker.GetUnitPriceInCurrency(text4, text2, AppSettings.LocalCurrency, decimal.One);
				d3 = d * d2;
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), d);
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), d3);
				if (!text5.Equals(StringTable.ains(1114642196))) {
					this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
				}
			} catch (Exception) {
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.ains(1114663786))) {
			try {
				// Unit price edit: the price typed by the user is kept, made absolute, and
				// multiplied by the stored absolute quantity.
				d = Math.Abs(Convert.ToDecimal(value));
				d2 = Math.Abs(Convert.ToDecimal(this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
				d3 = d * d2;
				this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), d3);
				if (!text5.Equals(StringTable.ains(1114642196))) {
					this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
				}
			} catch (Exception) {
			}
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// Reprices a line when its currency cell changes. This only happens if the line has an item
	/// and the focused column is that currency column; the new value is passed as the currency to
	/// changeTracker. The line total is not recomputed here.
	/// </summary>
	private void OnLineAmountChanged(object sender, CellValueChangedEventArgs e) {
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		decimal d = default(decimal);
		try {
			text = Convert.ToString(this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
			ValueConverter.ToDecimal(this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
			text3 = this.detailsGridView.FocusedColumn.FieldName;
		} catch (Exception) {
		}
		if (text.Equals(string.Empty)) return;
		if (!text3.Equals(StringTable.ains(1114663655)))
			return;
		text2 = e.Value.ToString();
		d = this.changeTracker.GetUnitPriceInCurrency(text, text2, AppSettings.LocalCurrency, decimal.One);
		this.detailsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), d);
		this.RecalculateTotals();
	}

	/// <summary>
	/// Sums the line-total column of codeTable, historyTable and detailTable into both balanceEdit
	/// and totalEdit. For example, rows of 10, 5.5 and 0 give 15.5. The sum is also copied into
	/// remarksText when priceModeEdit holds the matching mode value and lockedCheck is not ticked.
	/// </summary>
	private void RecalculateTotals() {
		decimal d = 0;
		foreach (DataRow row in this.codeTable.Rows) {
			d += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
		}
		foreach (DataRow row in this.historyTable.Rows) {
			d += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
		}
		foreach (DataRow row in this.detailTable.Rows) {
			d += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
		}
		this.balanceEdit.EditValue = d;
		this.totalEdit.EditValue = d;
		if (this.priceModeEdit.EditValue.ToString().Equals(StringTable.ains(1114674298)) && !this.lockedCheck.Checked) {
			this.remarksText.EditValue = d;
		}
		this.RefreshModeState();
	}

	/// <summary>
	/// A line needs both an item key and a currency. A missing value fails validation and sends a
	/// key sequence to the grid.
	/// </summary>
	private void OnValidateLineRow(object sender, ValidateRowEventArgs e) {
		string text = string.Empty;
		string text2 = string.Empty;
		try {
			text = (this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296))).ToString();
			text2 = (this.detailsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655))).ToString();
		} catch (Exception) {
			return;
		}
		if (text.Trim().Equals(string.Empty)) {
			e.Valid = false;
			SendKeys.Send(StringTable.ains(1114641750));
		}
		if (text2.Trim().Equals(string.Empty)) {
			e.Valid = false;
			SendKeys.Send(StringTable.ains(1114641750));
		}
		// isDirty is cleared only when the row is accepted.
		if (e.Valid) this.isDirty = false;
	}

	private void OnRowObjectChanged(object sender, RowObjectEventArgs e) {
		this.RecalculateTotals();
	}

	private void OnLineInvalidRow(object sender, InvalidRowExceptionEventArgs e) {
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	private void HandleReloadClick(object sender, EventArgs e) {
		this.ApplyModeLayout();
		this.RefreshModeState();
	}

	/// <summary>
	/// Removes the selected detail line from the grid only; no database command is issued here.
	/// Totals are recomputed even if the user answers No.
	/// </summary>
	private void HandleDeleteLineClick(object sender, EventArgs e) {
		int selectedRows = -1;
		try {
			selectedRows = this.detailsGridView.GetSelectedRows()[0];
			(this.detailsGridView.GetRowCellValue(selectedRows, StringTable.ains(1114679833))).ToString();
		} catch (Exception) {
			MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1114775458)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			this.detailsGridView.DeleteRow(selectedRows);
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// The five caption handlers follow one pattern: the lookup's EditValue is resolved to display
	/// text through editChecker and shown in the paired label.
	/// </summary>
	private void UpdateFirstCaption(object sender, EventArgs e) {
		this.regionLabel.Text = this.editChecker.FindIitValue(this.regionLookup.EditValue.ToString());
		this.RefreshModeState();
	}

	private void UpdateSecondCaption(object sender, EventArgs e) {
		this.cityLabel.Text = this.editChecker.FindIitValue(this.cityLookup.EditValue.ToString());
		this.RefreshModeState();
	}

	private void UpdateThirdCaption(object sender, EventArgs e) {
		this.typeLabel.Text = this.editChecker.FindIitValue(this.districtLookup.EditValue.ToString());
		this.RefreshModeState();
	}

	private void UpdateFourthCaption(object sender, EventArgs e) {
		this.managerLabel.Text = this.editChecker.FindIitValue(this.areaLookup.EditValue.ToString());
		this.RefreshModeState();
	}

	private void UpdateFifthCaption(object sender, EventArgs e) {
		this.addedUserLabel.Text = this.editChecker.FindIitValue(this.departmentLookUp.EditValue.ToString());
		this.RefreshModeState();
	}

	private void HandlePlaceholderClick(object sender, EventArgs e) {
	}

	/// <summary>
	/// Return sends a key sequence, and F11 and F12 run the save and the confirm-reset handlers
	/// only while closeButton or deleteButton is enabled. Ctrl+End closes the form. Handled is set
	/// only for the recognised shortcuts.
	/// </summary>
	private void OnKeyDown(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Return) {
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode) {
		case Keys.F11:
			e.Handled = true;
			if (this.closeButton.Enabled) {
				this.HandleRefreshClick(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (this.deleteButton.Enabled) {
				this.HandleConfirmCloseClick(null, null);
			}
			break;
		case Keys.End:
			if (e.Control) {
				e.Handled = true;
				this.HandleCloseClick(null, null);
			}
			break;
		}
	}

	/// <summary>
	/// Sets the price to cost plus the given percentage of cost. For example, a cost of 200 at 25
	/// gives 200 + 200 × 0.25 = 250. A cost of 0 or less forces the price to 0. A null EditValue
	/// converts to 0.
	/// </summary>
	private void CalculateMarkupPrice(TextEdit costEdit, TextEdit percentEdit, TextEdit priceEdit) {
		decimal num = Convert.ToDecimal(costEdit.EditValue);
		decimal d = Convert.ToDecimal(percentEdit.EditValue);
		if (num > 0) {
			priceEdit.EditValue = num + num * (d / new decimal(100));
		}
		else {
			priceEdit.EditValue = new decimal(0);
		}
		this.RefreshModeState();
	}

	/// <summary>
	/// Sets the percentage from the price and cost: price / cost × 100 − 100. For example, a price
	/// of 250 over a cost of 200 gives 25. When cost is 0 or less, the percentage becomes 0 and the
	/// price is left at its value.
	/// </summary>
	private void CalculateMarginPrice(TextEdit costEdit, TextEdit percentEdit, TextEdit priceEdit) {
		decimal num = Convert.ToDecimal(costEdit.EditValue);
		decimal d = Convert.ToDecimal(priceEdit.EditValue);
		if (num > 0) {
			percentEdit.EditValue = d / num * new decimal(100) - new decimal(100);
		}
		else {
			percentEdit.EditValue = new decimal(0);
			priceEdit.EditValue = d;
		}
		this.RefreshModeState();
	}

	/// <summary>
	/// The cost in remarksText is made non-negative before the price is recomputed from it and the
	/// percentage in amountEdit2.
	/// </summary>
	private void HandleMarginAbsChanged(object sender, EventArgs e) {
		decimal num = Convert.ToDecimal(this.remarksText.EditValue);
		num = Math.Abs(num);
		this.remarksText.EditValue = num;
		this.CalculateMarkupPrice(this.remarksText, this.amountEdit2, this.balanceEdit2);
		this.RefreshModeState();
		this.Placeholder();
	}

	private void Placeholder() {
	}

	private void HandleMarginRecalc(object sender, EventArgs e) {
		this.CalculateMarkupPrice(this.remarksText, this.amountEdit2, this.balanceEdit2);
	}

	/// <summary>
	/// The price in balanceEdit2 is made non-negative, and then the percentage is derived from it
	/// instead of the price.
	/// </summary>
	private void HandleSecondAbsChanged(object sender, EventArgs e) {
		decimal num = Convert.ToDecimal(this.balanceEdit2.EditValue);
		num = Math.Abs(num);
		this.balanceEdit2.EditValue = num;
		this.CalculateMarginPrice(this.remarksText, this.amountEdit2, this.balanceEdit2);
	}

	/// <summary>
	/// Sets every row that is not in the insert state to the update state, so ApplyRowChanges
	/// rewrites the whole table. A null table is ignored.
	/// </summary>
	private void MarkRowsModified(DataTable inputDataTable) {
		int num = 0;
		if (inputDataTable != null) {
			foreach (DataRow row in inputDataTable.Rows) {
				num++;
				if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
					row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
				}
			}
		}
	}
}
